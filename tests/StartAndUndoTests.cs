using Syrofen.Framework.Support;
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
            Assert.Equal(new[] { "DoLazyInitialization" }, TakeLog());
            Assert.NotNull(Manager.LayerControl);

            Manager.Start(Host.Model);
            ParentFormModel.ShowDockingManagerRequestedEventChannel.NotifyShowDockingManagerRequested(DockingManagerType.ProjectManagerDockingManager);
            Assert.Equal(new[] { "ShowDockingWindow ProjectManagerDockingManager" }, Host.Events.Calls);

            Manager.Dispose();
            Assert.Null(Host.Model.ComUserInterface);
            ParentFormModel.ShowDockingManagerRequestedEventChannel.NotifyShowDockingManagerRequested(DockingManagerType.ProjectManagerDockingManager);
            ParentFormModel.ApplicationEventChannel.NotifyApplicationChanged(Syrofen.Framework.Application.ApplicationChangeType.NewCompleted);
            Assert.Single(Host.Events.Calls);
        }

        [Fact]
        public void UndoAndRedoStepOnlyWhenThereIsAStep()
        {
            Manager.OpenProject(ProjectPath("undo.wtg"));
            Assert.False(Execute(CmdId.kUndoingIn));
            Assert.False(Execute(CmdId.kRedoIn));
            TakeLog();

            Assert.True(Execute(CmdId.kundoSubcommandMark));
            Assert.True(Execute(CmdId.kUndoingIn));
            Assert.True(Execute(CmdId.kRedoIn));
            Assert.Equal(new[] { "UndoManager.Mark", "UndoManager.Undo", "PropertyGridControl.Refresh", "UndoManager.Redo", "PropertyGridControl.Refresh" }, TakeLog());

            Assert.True(Execute(CmdId.kundoSubcommandBack));
            Assert.False(Execute(CmdId.kUndoingIn));
        }
    }
}
