/*
 * Checks how the manager joins and leaves the hosted model, and how undo and redo commands follow
 * the undo history. Commands run through ExecuteCommandById, whose result tells whether a step was
 * taken.
 */
using Syrofen.Framework.Support;
using Syrofen.Idaho.ComClient;
using Syrofen.Water.ComClient;
using Xunit;

namespace Syrofen.Idaho.AutoCAD.Tests
{
    public class StartAndUndoTests : HostedManagerTests
    {
        [Fact]
        public void StartJoinsTheModelOnceAndDisposeLetsGo()
        {
            Assert.Same(Manager, Host.Model.ComUserInterface);
            Assert.Same(Host.Model.PropertyGridProxy, Manager.propertygridProxy);
            Assert.Same(Host.Model.CombinationPumpCurveProxy, Manager.combinationPumpCurveProxy);
            Assert.NotNull(Manager.LayerControl);

            // A second Start on the same model only logs the lazy initialisation, and the docking
            // channel still reaches the host once.
            Manager.Start(Host.Model);
            Assert.Equal(new[] { "DoLazyInitialization" }, TakeLog());
            ParentFormModel.ShowDockingManagerRequestedEventChannel.NotifyShowDockingManagerRequested(DockingManagerType.ProjectManagerDockingManager);
            Assert.Equal(new[] { "ShowDockingWindow ProjectManagerDockingManager" }, Host.Events.Calls);

            // After Dispose the model no longer points at the manager, and later events add
            // nothing, so the host keeps its single earlier call.
            Manager.Dispose();
            Assert.Null(Host.Model.ComUserInterface);
            ParentFormModel.ShowDockingManagerRequestedEventChannel.NotifyShowDockingManagerRequested(DockingManagerType.ProjectManagerDockingManager);
            ParentFormModel.ApplicationEventChannel.NotifyApplicationChanged(Syrofen.Framework.Application.ApplicationChangeType.NewCompleted);
            Assert.Single(Host.Events.Calls);
        }

        [Fact]
        public void UndoAndRedoStepOnlyWhenThereIsAStep()
        {
            OpenProject("undo.wtg");
            // Without a mark there is nothing to undo or redo, so both return false.
            Assert.False(Execute((long)onlyCommands.UNDO));
            Assert.False(Execute((long)onlyCommands.REDO));

            Assert.True(Execute((long)onlyCommands.MARK));
            Assert.True(Execute((long)onlyCommands.UNDO));
            Assert.True(Execute((long)onlyCommands.REDO));
            Assert.Equal(new[] { "UndoManager.Mark", "UndoManager.Undo", "PropertyGridControl.Refresh", "UndoManager.Redo", "PropertyGridControl.Refresh" }, TakeLog());

            // BACK uses up the marked step, so the next UNDO has nothing left.
            Assert.True(Execute((long)onlyCommands.BACK));
            Assert.False(Execute((long)onlyCommands.UNDO));

            Assert.True(Execute((long)onlyCommands.MARK));
            // COMMIT does not drop the marked step: UNDO still returns true afterwards.
            Assert.True(Execute((long)commands.COMMIT));
            Assert.True(Execute((long)onlyCommands.UNDO));
        }
    }
}
