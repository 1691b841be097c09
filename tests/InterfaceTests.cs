/*
 * Checks the manager's user-facing side against the hosted model: question and message boxes, text
 * lookups, panel activation, element selection, events passed on to the host, and display options.
 * Each test drives the manager or a parent-form event channel, then reads back the call log, the
 * host's event list or the lines ModalBoxes captured. ModalBoxes answers boxes on a timer while
 * the action blocks, so each captured line comes from the box that the given DialogResult closed.
 */
using System;
using System.Windows.Forms;
using Syrofen.Domain;
using Syrofen.Framework.Application;
using Syrofen.Framework.Support;
using Syrofen.Support.Support;
using Syrofen.Support.User;
using Syrofen.WaterProduct;
using Syrofen.WaterProduct.Windows.Forms;
using Xunit;

namespace Syrofen.Idaho.AutoCAD.Tests
{
    public class InterfaceTests : HostedManagerTests
    {
        [Fact]
        public void QuestionsMapOnlyYesToSuccess()
        {
            // Starts at CommandSucceeded so the first check proves that a No answer actively
            // turned it into CommandCanceled.
            MessageHandlerResult answer = MessageHandlerResult.CommandSucceeded;
            // With the cancel flag true the box offers Cancel as a third button; with it false
            // only Yes and No are shown.
            Assert.Equal(new[] { "Caption: Go on? [Yes, No, Cancel]" }, ModalBoxes.Answer(DialogResult.No, () => answer = Manager.ShowQuestion("Go on?", "Caption", true)));
            Assert.Equal(MessageHandlerResult.CommandCanceled, answer);
            Assert.Equal(new[] { "Caption: Go on? [Yes, No]" }, ModalBoxes.Answer(DialogResult.Yes, () => answer = Manager.ShowQuestion("Go on?", "Caption", false)));
            Assert.Equal(MessageHandlerResult.CommandSucceeded, answer);

            // The keyed overload takes a default result, yet the answer decides here: Yes gives
            // CommandSucceeded despite a CommandCanceled default, and No gives CommandCanceled
            // despite a CommandSucceeded default.
            ModalBoxes.Answer(DialogResult.Yes, () => answer = Manager.ShowQuestion(PromptKey.CreateScenario, MessageHandlerResult.CommandCanceled, "Create?", "Caption", false));
            Assert.Equal(MessageHandlerResult.CommandSucceeded, answer);
            ModalBoxes.Answer(DialogResult.No, () => answer = Manager.ShowQuestion(PromptKey.CreateScenario, MessageHandlerResult.CommandSucceeded, "Create?", "Caption", true));
            Assert.Equal(MessageHandlerResult.CommandCanceled, answer);
        }

        [Fact]
        public void MessagesShowTheirTextsFromTheTextTable()
        {
            // A warning takes its caption from the text table, while an application error uses the
            // caption carried by the exception.
            Assert.Equal(new[] { "Problem: Disk full [OK]" }, ModalBoxes.Answer(DialogResult.OK, () => Manager.ShowWarning("Disk full")));
            Assert.Equal(new[] { "Start-up: No licence [OK]" }, ModalBoxes.Answer(DialogResult.OK, () => Manager.ShowApplicationError(new Syrofen.Framework.HmiStartUpException("No licence", "Start-up"))));
            Assert.Equal("Save As", Manager.GetText("SaveAs"));
            // Arguments fill the placeholders of the table text, and an unknown key comes back as
            // the key itself instead of throwing.
            Assert.Equal("Water Database Files", Manager.GetText("DatabaseFileFilter", new[] { "Water" }));
            Assert.Equal("NoSuchKey", Manager.GetText("NoSuchKey"));
        }

        [Fact]
        public void PanelsActivateTheirProxyAndKnownNoOpsDoNothing()
        {
            // Only FlushingNavigator and Properties log an activation; AerialView and the unlisted
            // id 99 must pass without logging or throwing.
            Manager.ActivateUserControlProxy((int)UserControlProxy.FlushingNavigator);
            Manager.ActivateUserControlProxy((int)UserControlProxy.Properties);
            Manager.ActivateUserControlProxy((int)UserControlProxy.AerialView);
            Manager.ActivateUserControlProxy(99);
            Assert.Equal(new[] { "OnProxyActivated FlushingNavigatorProxy", "OnProxyActivated PropertyGridUserControlProxy" }, TakeLog());
            // The manager hands out the very controls the model's proxies wrap, which Assert.Same
            // checks.
            Assert.Same(Host.Model.FlushingNavigatorProxy.WrappedControl, Manager.FlushingControl);
            Assert.Same(Host.Model.ScenarioManagerProxy.WrappedControl, Manager.ScenarioTreeControl);
        }

        [Fact]
        public void SelectingAnElementShowsItAndTellsTheSelectionOnce()
        {
            WaterProductProject project = OpenProject("select.wtg");
            // Selecting by type id and element id fills both the grid's editor model and the
            // project's selection, and sends exactly one selection notification for that pair.
            Manager.ElementSelected(69, 12);
            PropertyGridEditorModel shown = (PropertyGridEditorModel)Manager.PropertyGridUserControl.PropertyGridControl.ElementEditorModel;
            Assert.Equal(new[] { 69, 12, 69, 12 }, new[] { shown.ElementTypeId, shown.ElementId, project.SelectedElementTypeId, project.SelectedElementId });
            Assert.Equal(new[] { "NotifySelectionChanged [69:[12]]" }, TakeLog());

            // A selection raised on the domain channel flows back into the project, and the test
            // expects exactly two log lines from it.
            SelectionSetItemCollection raised = new SelectionSetItemCollection { new SelectionSetItem(55, new HmIDCollection(1) { 7 }) };
            ParentFormModel.DomainSelectionEventChannel.NotifySelectionChanged(raised);
            Assert.Equal(7, project.SelectedElementId);
            Assert.Equal(2, TakeLog().Length);

            // An empty selection clears the grid's editor model rather than keeping the last
            // element.
            ParentFormModel.DomainSelectionEventChannel.NotifySelectionChanged(new SelectionSetItemCollection());
            Assert.Null(Manager.PropertyGridUserControl.PropertyGridControl.ElementEditorModel);

            // A layer definition picked in the layer control becomes the editor model itself, here
            // a plain string, so the grid holds more than element editors.
            Manager.LayerControl.SelectLayerDefinition("pipes layer");
            Assert.Equal("pipes layer", Manager.PropertyGridUserControl.PropertyGridControl.ElementEditorModel);
        }

        [Fact]
        public void ApplicationEventsReachTheHost()
        {
            // These six notifications must yield the seven host events listed below in that exact
            // order, since Assert.Equal compares the whole sequence.
            ParentFormModel.ShowDockingManagerRequestedEventChannel.NotifyShowDockingManagerRequested(DockingManagerType.FireFlowManagerDockingManager);
            ParentFormModel.ActiveSelectionEventChannel.NotifyActiveSelectionChanged(true);
            ParentFormModel.SearchResultsEventChannel.NotifySearchResultsChanged(false);
            ParentFormModel.ApplicationEventChannel.NotifyApplicationChanged(ApplicationChangeType.NewCompleted);
            ParentFormModel.ApplicationEventChannel.NotifyApplicationChanged(ApplicationChangeType.AnimationCreated);
            ParentFormModel.ProjectEventChannel.NotifyProjectChanged();
            Assert.Equal(new[] { "ShowDockingWindow FireFlowManagerDockingManager", "ShowDockingWindow DefaultPropertyGridDockingManager", "ShowDockingWindow DefaultUserNotificationDockingManager", "OnNotifyUI CONNECTClientRefresh", "OnNotifyUI 13", "OnNotifyUI CONNECTClientRefresh", "OnNotifyUI TrackChangesRefresh" }, Host.Events.Calls);

            // A scenario change reaches the host as a message posted to the host window's handle,
            // which shows up in the call log and not among the host events.
            ParentFormModel.ScenarioEventChannel.NotifyScenarioChanged(ScenarioChangeType.ScenarioActiveChanged);
            Assert.Equal(new[] { "PostMessage " + Host.Window.Handle + " 0 0 0" }, TakeLog());

            // A docking type with no mapping throws a plain Exception naming the type, so a new
            // docking type must be mapped before it is requested.
            Exception unlisted = Assert.Throws<Exception>(() => ParentFormModel.ShowDockingManagerRequestedEventChannel.NotifyShowDockingManagerRequested(DockingManagerType.Scenario));
            Assert.Equal("Docking window is not handled. Scenario", unlisted.Message);
        }

        [Fact]
        public void DisplayOptionsComeFromTheApplicationOptions()
        {
            WaterProductProject project = OpenProject("options.wtg");
            GlobalUserOptions options = (GlobalUserOptions)ParentFormModel.GlobalUserOptions;
            // The color is read back as a signed ARGB integer: alpha 255 and red 255 give
            // 0xFFFF0000, which is -65536.
            options.InactiveTopologyLineColor = new DrawingColor(255, 0, 0);
            options.DisplayInactiveTopology = true;
            // Setting AutoRefresh on the manager writes through to the global user options, as the
            // first assertion checks.
            Manager.AutoRefresh = true;

            Assert.True(options.AutoRefresh);
            Assert.Equal(-65536, Manager.InactiveTopologyColor);
            Assert.True(Manager.DisplayInactiveTopology);
            Assert.Same(project.DrawingOptions, Manager.DrawingOptions);

            // Closing a modeless form hands focus back to the manager, logged as one
            // BringToFrontAndFocus call.
            Manager.ModelessFormClosing();
            Assert.Equal(new[] { "BringToFrontAndFocus IdahoApplicationManager" }, TakeLog());
        }
    }
}
