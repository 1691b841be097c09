/*
 * Tests of ExecuteCommandById through the hosted manager: each case runs command ids, checks the
 * boolean result and compares the calls that TakeLog returns with the expected list.
 * CallLog.SetResult gives a named call a set result, here false, null or an exception, to reach
 * the failing branches. ModalBoxes.Answer answers the boxes a command shows and returns their
 * text. Several cases first open a project and set its active scenario, notification count or open
 * count, and these values then appear in the logged arguments.
 */
using System.Windows.Forms;
using Syrofen.Framework.Application;
using Syrofen.Idaho.ComClient;
using Syrofen.Water.ComClient;
using Xunit;

namespace Syrofen.Idaho.AutoCAD.Tests
{
    public class CommandTests : HostedManagerTests
    {
        [Fact]
        public void HelpAndAboutOpenTheirHelpType()
        {
            Assert.True(Execute((long)onlyCommands.ABOUT));
            Assert.True(Execute((long)onlyCommands.CUSTOMERHELP));
            Assert.True(Execute(8017));
            Assert.Equal(new[] { "ExecuteCommand AboutInformation", "ExecuteCommand HelpContents Help", "ExecuteCommand HelpContents Learn" }, TakeLog());
        }

        [Fact]
        public void InputUnitsRefreshAnnotationAndDecorationsOfTheActiveScenario()
        {
            OpenProject("units.wtg").ScenarioManager.ActiveScenarioID = 7;
            Assert.True(Execute((long)onlyCommands.UNIT_INCH_HOUR_DOLLAR_FEET));
            // The active scenario id 7 set above appears in the decoration update. The IPCM
            // variant logs only its command, with two False arguments, and no annotation refresh.
            Assert.Equal(new[] { "ExecuteCommand InputUnitsIPCF False", "RefreshAnnotationAction", "UpdateAllConnectionDecorations [7]" }, TakeLog());

            Assert.True(Execute((long)onlyCommands.UNIT_INCH_HOUR_DOLLAR_METER));
            Assert.Equal(new[] { "ExecuteCommand InputUnitsIPCM False False" }, TakeLog());
        }

        [Fact]
        public void ViewsShowTheirDockingManagerWithTheirFeatureMark()
        {
            Assert.True(Execute((long)onlyCommands.VIEW_USERNOTIFICATIONS));
            Assert.Equal(new[] { "ShowDockingManagerAction AnalysisCalculationOptions CalculationOption" }, TakeLog());
        }

        [Fact]
        public void ResultViewsPassTheirIntegerAndTheScenarioCreatorStartsOnlyOnYes()
        {
            Assert.True(Execute((long)commands.RVW_IN_EXTDEMAND_AVERAGE));
            Assert.Equal(new[] { "ExecuteCommand ResultsEPSSIsolationCandidates 301" }, TakeLog());

            Assert.Equal(new[] { "Scenario Creator: Do you want to create a new scenario? [Yes, No]" },
                ModalBoxes.Answer(DialogResult.No, () => Assert.True(Execute((long)commands.RVW_IN_NODE))));
            Assert.Empty(TakeLog());
            ModalBoxes.Answer(DialogResult.Yes, () => Assert.True(Execute((long)commands.RVW_IN_NODE)));
            Assert.Equal(new[] { "ExecuteCommand ResultsStartScenarioCreator False" }, TakeLog());
        }

        [Fact]
        public void CalculationReportsFalseOnATrueResultAndOpensTheNotifications()
        {
            OpenProject("calc.wtg").UserNotificationManager.Count = 2;
            // With two user notifications both calculation ids return false, and after both runs
            // the host's event sink holds exactly one ShowDockingWindow call.
            Assert.False(Execute((long)commands.CALC));
            Assert.False(Execute((long)commands.CALC_CONTINUE));
            Assert.Equal(new[] { "ShowDockingWindow UserNotification" }, Host.Events.Calls);

            // Once AnalysisCalculate is set to give false, the command returns true, the inverse
            // that the test name states.
            CallLog.SetResult("AnalysisCalculate", false);
            Assert.True(Execute((long)commands.CALC));
        }

        [Fact]
        public void ScenarioBatchRunOpensItsDialogForTheActiveScenario()
        {
            OpenProject("batch.wtg").ScenarioManager.ActiveScenarioID = 4;
            // The batch run box shows the active scenario id 4. Cancelling it still returns true,
            // and the form model is logged with that id.
            Assert.Equal(new[] { "Batch Run: scenario 4 []" },
                ModalBoxes.Answer(DialogResult.Cancel, () => Assert.True(Execute((long)commands.SCENARIOMANAGER))));
            Assert.Equal(new[] { "NewBatchRunFormModel InteractiveAnalysis 4" }, TakeLog());
        }

        [Fact]
        public void ImportsSynchroniseTheDrawingOnlyOnSuccess()
        {
            string path = OpenProject("import.wtg").FullPath;
            Assert.True(Execute(1032));
            Assert.Equal(new[] { "ExecuteCommand ProductImportModel", "SynchronizeDrawingAction ProgressIndicatorForm", "UpdateAllConnectionDecorations [1]", "UndoManager.Reset" }, TakeLog());

            Assert.True(Execute(1026));
            Assert.Equal(new[] { "ExecuteCommand ProductImportSubmodel True", "SynchronizeWithDatabase " + path + " ProgressIndicatorForm 0" }, TakeLog());

            // A failed submodel import returns false and logs only the import, with no
            // synchronisation with the database.
            CallLog.SetResult("ProductImportSubmodel", false);
            Assert.False(Execute(1026));
            Assert.Equal(new[] { "ExecuteCommand ProductImportSubmodel True" }, TakeLog());
        }

        [Fact]
        public void ConvertAndSaveReportAFailure()
        {
            OpenProject("convert.wtg");
            Assert.True(Execute((long)commands.CONVERT));
            Assert.Equal(new[] { "ExecuteCommand ProductConvertProjectToLatestVersion True", "ReloadLayoutController NullProgressIndicator", "SynchronizeDrawingAction ProgressIndicatorForm" }, TakeLog());

            // A failing synchronisation makes CONVERT return false. With the conversion then set
            // to an IOException, SAVE is expected to return false too.
            CallLog.SetResult("SynchronizeDrawingAction", false);
            Assert.False(Execute((long)commands.CONVERT));

            CallLog.SetResult("ProductConvertProjectToLatestVersion", new System.IO.IOException("The project file is read-only."));
            Assert.False(Execute((long)commands.SAVE));
        }

        [Fact]
        public void ToolsMarksAndConfigurationRunTheirCommand()
        {
            OpenProject("tools.wtg").DatabaseTotalNumberOfOpens = 4;
            Assert.True(Execute(4031));
            Assert.True(Execute((long)onlyCommands.VIEW_CONTOURLABELING_GLOBAL_DELETE));
            Assert.True(Execute((long)onlyCommands.SYNCHRONIZEDRAWING));
            Assert.True(Execute((long)commands.CONFIGURATION));
            Assert.Equal(new[] { "ExecuteCommand ToolsMoveElement", "FeatureTrackingMark ToolsContourLabelDelete", "FeatureTrackingMark ToolsSyncronizeDrawing", "SynchronizeDrawingAction ProgressIndicatorForm", "ExecuteCommand ModelMetrics IdahoApplicationManager" }, TakeLog());
            // The open count was set to 4 above, and the drawing's version is expected to be 5
            // after these commands.
            Assert.Equal(5, ParentFormModel.LayoutController.AutoCADDrawing.Version);
        }

        [Fact]
        public void OnlineServiceAndChangeTrackingCommandsPassTheOwnerWindow()
        {
            // The manager was built with this form's handle, so the connect and sign-in calls are
            // expected to carry it as their owner window.
            string handle = Host.Window.Handle.ToString();
            Assert.True(Execute((long)onlyCommands.CONNECT_ASSOCIATE_PROJECT));
            Assert.True(Execute((long)onlyCommands.CONNECT_SIGNIN));
            Assert.True(Execute((long)onlyCommands.CONNECT_SIGNOUT));
            Assert.True(Execute((long)onlyCommands.TRACKCHANGES_OPTIONS));
            Assert.Equal(new[] { "AssociateProjectAction True " + handle + " IdahoApplicationManager", "ShowLoginWindow WaterProductParentFormUIModel " + handle, "LogOff WaterProductParentFormUIModel", "DefaultChangeTrackingAction False" }, TakeLog());
        }

        [Fact]
        public void XmlReportGetsTheMetafileCallbackAndTheGraphableTypes()
        {
            // The graphable type ids set on the host's UI model are expected in the report call in
            // the same order.
            Host.Model.GraphableElementTypeIds = new[] { 69, 55 };
            Assert.True(Execute((long)onlyCommands.REPORT_XML));
            Assert.Equal(new[] { "XMLGeneratedReportAction CreateMetafileFromBounds [69, 55]" }, TakeLog());
        }

        [Fact]
        public void ResultRulesOfTheCommandIds()
        {
            OpenProject("rules.wtg");
            // With no results set, 3014 and 1028 return false and 3029 returns true. A failing
            // AllowImport or terrain window toggle makes its command false, but a failing
            // AssociateProjectAction still leaves CONNECT_ASSOCIATE_PROJECT true.
            Assert.False(Execute(3014));
            Assert.True(Execute(3029));
            Assert.False(Execute(1028));
            CallLog.SetResult("AllowImport", false);
            Assert.False(Execute((long)onlyCommands.USERPROJECTOPEN));
            CallLog.SetResult("ToggleDockingManagerTerrainModelDockingWindow", false);
            Assert.False(Execute(6109));
            CallLog.SetResult("AssociateProjectAction", false);
            Assert.True(Execute((long)onlyCommands.CONNECT_ASSOCIATE_PROJECT));
            // The log is taken here only to clear it, so the following checks see just their own
            // calls.
            TakeLog();

            // 6100 and 8015 return true and log no call. ScanFailures run by its CommandType value
            // logs the command without the element type that the element form passes.
            Assert.True(Execute(6100));
            Assert.True(Execute(8015));
            Assert.Empty(TakeLog());
            Assert.True(Execute((long)CommandType.ScanFailures));
            Assert.Equal(new[] { "ExecuteCommand ScanFailures" }, TakeLog());
        }
    }
}
