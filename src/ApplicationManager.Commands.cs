/*
 * Routes a numeric command id to the application's command layer and tells the caller whether the
 * command should be treated as handled. ExecuteCommandById is one large switch. Most ids map to a
 * CommandType passed to m_ProductParentFormUIModel.ExecuteCommand, some build an action from an
 * action factory and run Execute, and a few work directly on the undo manager, the layout
 * controller or a dialog. Several cases follow the main command with a drawing synchronization, a
 * refresh of connection decorations for the active scenario, or an undo history reset. Any id not
 * matched falls to the default, which casts the id itself to CommandType.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

using Syrofen.Drawing;
using Syrofen.Drawing.Control.Application;
using Syrofen.Drawing.Control.Support.Actions;
using Syrofen.Drawing.Domain;
using Syrofen.Framework.Application;
using Syrofen.Framework.Support;
using Syrofen.Framework.ErrorHandling;
using Syrofen.Framework.Windows.Forms;
using Syrofen.Framework.Windows.Forms.Forms;
using Syrofen.Framework.Windows.Forms.Library;
using Syrofen.Support.User;
using Syrofen.Support.Support;
using Syrofen.Water.ComClient;
using Syrofen.Support.ThirdPartyToolkit;

using Syrofen.Idaho.ComClient;

namespace Syrofen.Idaho.AutoCAD
{
    public partial class ApplicationManager
    {
        #region Public Methods

        /// <summary>
        /// Executes the command by id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public virtual bool ExecuteCommandById(long id)
        {
            bool result = false;
            // The switch is on the long id, while the case labels are int casts of enum members or
            // plain literals; each label widens to long for the comparison. An id outside int
            // range therefore matches no label and reaches the default. Every numeric value may
            // appear only once across both enums and the literals, so adding an enum member whose
            // value equals an existing literal label stops compilation. Only the explicit early
            // returns below report false; every case that ends in break reaches the final return
            // true.
            switch (id)
            {
                // Undo goes through the current undo manager, cast to GraphicalUndoManager. If the
                // current manager is some other type, the cast throws InvalidCastException and the
                // exception leaves this method unhandled.
                case (int)onlyCommands.UNDO:
                    GraphicalUndoManager graphicalUndoManager = (GraphicalUndoManager)ProductParentFormModel.CurrentUndoManager;

                    // Returning false when nothing can be undone tells the caller the command did
                    // nothing. Undo is then never called on an empty history.
                    if (!graphicalUndoManager.CanUndo())
                    {
                        return false;
                    }

                    // After undoing, the property grid is refreshed, because the values it shows
                    // may belong to state that the undo just restored; without the refresh it
                    // would keep showing the pre-undo values until something else redraws it.
                    graphicalUndoManager.Undo();
                    PropertyGridUserControl.PropertyGridControl.Refresh();
                    break;

                // Mirrors the undo case. The graphicalUndoManager local is declared in the UNDO
                // section but is in scope for the whole switch block, so this section assigns it
                // without declaring it again. Declaring it here a second time would not compile.
                case (int)onlyCommands.REDO:
                    graphicalUndoManager = (GraphicalUndoManager)ProductParentFormModel.CurrentUndoManager;

                    // No redo is available, so the method reports false before touching the
                    // manager or the property grid.
                    if (!graphicalUndoManager.CanRedo())
                    {
                        return false;
                    }

                    // Redo is followed by the same property grid refresh as undo, so the displayed
                    // properties match the redone state.
                    graphicalUndoManager.Redo();
                    PropertyGridUserControl.PropertyGridControl.Refresh();
                    break;

                // Mark, Back and Commit call the undo manager directly, with no CanUndo-style
                // check and no grid refresh; each reaches the final return true whatever the
                // manager does.
                case (int)onlyCommands.MARK:
                    ((GraphicalUndoManager)ProductParentFormModel.CurrentUndoManager).Mark();
                    break;
                // Both the onlyCommands.BACK and commands.BACK ids route to the same Back call.
                // The two enums are separate id spaces, so both labels are needed for either id to
                // avoid the default cast.
                case (int)onlyCommands.BACK:
                    ((GraphicalUndoManager)ProductParentFormModel.CurrentUndoManager).Back();
                    break;
                case (int)commands.BACK:
                    ((GraphicalUndoManager)ProductParentFormModel.CurrentUndoManager).Back();
                    break;
                // Commit on the graphical undo manager; like Mark and Back, the cast throws if the
                // current undo manager is not a GraphicalUndoManager.
                case (int)commands.COMMIT:
                    ((GraphicalUndoManager)ProductParentFormModel.CurrentUndoManager).Commit();
                    break;
                // The About command is forwarded with no extra argument. The help cases that
                // follow all use CommandType.HelpContents and differ only in the GraphicalHelpType
                // value passed with it.
                case (int)onlyCommands.ABOUT:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AboutInformation);
                    break;
                // Each help id picks one GraphicalHelpType; the command layer receives
                // HelpContents plus that value and decides what to show.
                case (int)onlyCommands.CUSTOMERHELP:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.HelpContents, GraphicalHelpType.Help);
                    break;
                case (int)onlyCommands.QUICK:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.HelpContents, GraphicalHelpType.Quick);
                    break;
                case (int)onlyCommands.YOUTUBE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.HelpContents, GraphicalHelpType.Videos);
                    break;
                case (int)onlyCommands.TECHNICALREFERENCE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.HelpContents, GraphicalHelpType.TechnicalReferences);
                    break;
                case (int)onlyCommands.WEBUPDATES:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.HelpContents, GraphicalHelpType.Updates);
                    break;
                case (int)onlyCommands.COMMUNITYSUPPORT:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.HelpContents, GraphicalHelpType.CommunitySupport);
                    break;
                case (int)onlyCommands.WELCOME:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.HelpContents, GraphicalHelpType.Welcome);
                    break;
                // Literal ids 8016 to 8018 also open help. 8016 passes the same
                // TechnicalReferences type as onlyCommands.TECHNICALREFERENCE, so both ids lead to
                // the same help target.
                case 8016:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.HelpContents, GraphicalHelpType.TechnicalReferences);
                    break;
                case 8017:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.HelpContents, GraphicalHelpType.Learn);
                    break;
                case 8018:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.HelpContents, GraphicalHelpType.Support);
                    break;
                // HELPWATER returns the result of AttachProjectToAutoCAD cast to bool instead of
                // breaking, so its outcome, not the final true, decides the method result.
                case (int)commands.HELPWATER:
                    return (bool)AttachProjectToAutoCAD();
                // Reopens the file named by the inputFileName field, passing true as the second
                // element of the argument array. The connection decorations are then rebuilt for
                // the active scenario only; the scenario id is wrapped in a one-element array
                // because the helper takes a list of ids.
                case (int)commands.REOPEN:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductFileOpenWithPath, new object[] { inputFileName, true });
                    // The project is cast to IDomainProject to reach its ScenarioManager; a
                    // project of another type makes the cast throw.
                    ProductLayoutController_UpdateAllConnectionDecorations(new int[] { ((IDomainProject)ProductParentFormModel.CurrentProject).ScenarioManager.ActiveScenarioID });
                    break;
                // CONVERT runs the project-to-latest-version command with overwrite set to true.
                // On success it reloads the layout controller and synchronizes the drawing. Any
                // exception is shown to the user as a warning and reported as false.
                case (int)commands.CONVERT:
                    try
                    {
                        bool overwrite = true;
                        // The command result is unboxed to bool, so the command must return a
                        // boxed bool; a null or a value of another type throws, which lands in the
                        // catch below.
                        bool ok = (bool)(m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductConvertProjectToLatestVersion, overwrite));
                        if (ok)
                        {
                            // The layout controller is reloaded first with a
                            // NullProgressIndicator, so no progress window appears for the reload;
                            // the visible progress form is used only for the synchronization that
                            // follows.
                            ProductParentFormModel.ReloadLayoutController(new NullProgressIndicator());
                            // The drawing is synchronized through the graphical action factory
                            // with a progress form owned by the user interface's OwnerWindow. A
                            // false result from the synchronize action turns the whole command
                            // into false even though the conversion itself succeeded.
                            bool isSynchronized = m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<GraphicalActionFactory>()
                                                        .GetSynchronizeDrawingAction(new ProgressIndicatorForm(false, ProductApplicationModel.UserInterface.OwnerWindow)).Execute();
                            if (!isSynchronized)
                                return false;
                        }
                        else
                            return false;
                    }
                    catch(Exception e)
                    {
                        // Only the exception message is shown; the exception is not rethrown, so
                        // the caller sees a plain false.
                        ShowWarning(e.Message);
                        return false;
                    }
                    break;
                // SAVE runs the same conversion command as CONVERT but with overwrite set to
                // false, and only reloads the layout controller afterwards, without synchronizing
                // the drawing.
                case (int)commands.SAVE:
                    try
                    {
                        bool overwrite = false;
                        bool ok = (bool)(m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductConvertProjectToLatestVersion, overwrite));
                        if (ok)
                            ProductParentFormModel.ReloadLayoutController(new NullProgressIndicator());
                        else
                            return false;
                    }
                    catch
                    {
                        // The bare catch turns any exception into false without showing a message,
                        // unlike CONVERT, which shows a warning first.
                        return false;
                    }
                    break;

                // Switches to the IPCF unit set. The annotations are refreshed and the connection
                // decorations rebuilt for the active scenario, so labels already drawn show values
                // in the new units.
                case (int)onlyCommands.UNIT_INCH_HOUR_DOLLAR_FEET:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InputUnitsIPCF, false);
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<GraphicalActionFactory>().GetRefreshAnnotationAction().Execute();
                    ProductLayoutController_UpdateAllConnectionDecorations(new int[] { ((IDomainProject)ProductParentFormModel.CurrentProject).ScenarioManager.ActiveScenarioID });
                    break;
                // The IPCM and SI cases forward the unit command alone; where an argument array of
                // two false flags is passed, the command layer interprets them. Only the IPCF and
                // IPCM-input cases refresh annotations and decorations here.
                case (int)onlyCommands.UNIT_INCH_HOUR_DOLLAR_METER:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InputUnitsIPCM, new object[] { false, false });
                    break;
                // Same follow-up as the IPCF case: annotation refresh, then connection decorations
                // for the active scenario id.
                case (int)onlyCommands.UNIT_INCH_HOUR_DOLLAR_METER_INPUT:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InputUnitsIPCMInput, new object[] { false, false });
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<GraphicalActionFactory>().GetRefreshAnnotationAction().Execute();
                    ProductLayoutController_UpdateAllConnectionDecorations(new int[] { ((IDomainProject)ProductParentFormModel.CurrentProject).ScenarioManager.ActiveScenarioID });
                    break;
                // Output unit changes are forwarded without arguments and without any annotation
                // refresh in this method.
                case (int)onlyCommands.UNIT_INCH_HOUR_DOLLAR_METER_OUTPUT:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.OutputUnitsIPCM);
                    break;
                case (int)onlyCommands.UNIT_SI_HOUR_EURO_METER:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InputUnitsSICM);
                    break;
                case (int)onlyCommands.UNIT_SI_HOUR_EURO_METER_INPUT:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InputUnitsSICMInput, new object[] { false, false });
                    break;
                case (int)onlyCommands.UNIT_SI_HOUR_EURO_METER_OUTPUT:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.OutputUnitsSICM);
                    break;

                // The XML import runs only when the UI model, cast to IGraphicalParentFormUIModel,
                // allows import. A refused import and a failed import both return false; only a
                // command result of true breaks out and reaches return true.
                case (int)onlyCommands.USERPROJECTOPEN:
                    if (((IGraphicalParentFormUIModel)m_ProductParentFormUIModel).AllowImport())
                    {
                        // The import command's result is unboxed to bool, so a non-bool or null
                        // result throws rather than counting as failure.
                        if ((bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductImportXML)) break;
                        return false;
                    }
                    return false;
                // Export and save-as to XML are forwarded without checking their results, so these
                // ids always end in true unless the command throws.
                case (int)onlyCommands.USERPROJECTEXPORTXML:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductExportXML);
                    break;
                // Saving the project as XML is gated by the same AllowImport check as the XML
                // import, with the same mapping of refusal and failure to false.
                case (int)onlyCommands.USERPROJECTSAVEXML:
                    if (((IGraphicalParentFormUIModel)m_ProductParentFormUIModel).AllowImport())
                    {
                        if ((bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductSaveProjectAsXML)) break;
                        return false;
                    }
                    return false;
                case (int)onlyCommands.USERPROJECTSAVEASXML:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductSaveAsXML);
                    break;
                // The PROJECTWISE cases call methods on the UI model directly or run the file-open
                // command. PROJECTWISE_OPEN passes a null path with false and returns the
                // command's unboxed bool as the method result.
                case (int)commands.PROJECTWISE_CHANGEOPTION:
                    m_ProductParentFormUIModel.ProjectWiseChangeDataSource();
                    break;
                case (int)commands.PROJECTWISE_OPEN:
                    return (bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductFileOpenWithPath, new object[] { null, false });
                // ProjectWiseSaveAs is called with null; its outcome does not affect the return
                // value.
                case (int)commands.PROJECTWISE_SAVE_CURRENT:
                    m_ProductParentFormUIModel.ProjectWiseSaveAs(null);
                    break;
                // FILE_SAVE only records a feature-tracking mark through the licensed feature set;
                // no save command is executed in this method.
                case (int)commands.FILE_SAVE:
                    m_ProductParentFormUIModel.ApplicationModel.LicensedFeatureSet.FeatureTrackingMark(FeatureTrackingGUIDs.FileSaveACAD);
                    break;
                // Save-as runs the save-package action with a null argument and stores its result
                // in the local result variable.
                case (int)commands.FILE_SAVEAS:
                    result = m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Drawing.Control.Support.Actions.GraphicalActionFactory>().GetSavePackageFileAction(null).Execute();
                    break;
                // The data mode and abbreviated-year cases forward a command type with no
                // arguments; the two YEAR ids select between the recent-range and recent-century
                // interpretations.
                case (int)commands.DATA_MODE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InputMode);
                    break;
                case (int)commands.YEAR_1899:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InterpretAbbreviatedYearsInRecentRange);
                    break;
                case (int)commands.YEAR_2000:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InterpretAbbreviatedYearsInRecentCentury);
                    break;
                case (int)commands.UNIT_BOND:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.UnitsBond);
                    break;
                // The CAD and capital-cost unit commands receive this ApplicationManager as their
                // argument, while the other unit commands in this group receive none.
                case (int)commands.UNIT_CAD:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.UnitsCAD, this);
                    break;
                case (int)commands.UNIT_CAPITALCOSTS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.UnitsCapital, this);
                    break;
                case (int)commands.UNIT_OPERATINGCOSTS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.UnitsOperating);
                    break;
                case (int)commands.UNIT_FIREFLOW:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.UnitsFireFlow);
                    break;
                case (int)commands.UNIT_FLOW:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.UnitsFlow);
                    break;
                case (int)commands.UNIT_WATERQUALITY:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.UnitsWaterQuality);
                    break;
                case (int)commands.UNIT_AVERAGEDAILYFLOW:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.UnitsADF);
                    break;
                case (int)commands.INPUT_DEMANDALLOCATION:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ScenarioAllocateDemands);
                    break;
                // Literal ids 3007, 4091 and 4092 open component managers by command type, the
                // same way enum-named ids do.
                case 3007:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ComponentsControls);
                    break;
                case 4091:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ComponentsSCADASignals);
                    break;
                case 4092:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ComponentsTelemetryElements);
                    break;
                // Energy costs are opened through the water action factory rather than a command
                // type, and the action's result is not used.
                case (int)commands.INPUT_ENERGYCOST:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Water.Forms.Support.Actions.WaterActionFactory>().GetOpenScenarioEnergyCostAction().Execute();
                    break;
                case (int)commands.INPUT_FLOWLOAD:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ScenarioFlowLoad);
                    break;
                case (int)commands.INPUT_HOURLYPATTERN:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ScenarioExtendedPeriodSimulation);
                    break;
                // The calculation command's result is unboxed to bool and inverted into the method
                // result: true from AnalysisCalculate ends the method with false, while false
                // falls through to the final true.
                case (int)commands.CALC:
                    if ((bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AnalysisCalculate))
                        return false;
                    break;
                // Stopping a calculation is forwarded with no result check.
                case 3012:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AnalysisStopCalculation);
                    break;
                // Validation uses the same inversion as CALC: a true command result returns false
                // here.
                case 3014:
                    if ((bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AnalysisValidate))
                        return false;
                    break;
                // When the continue-calculation command returns true, the user notification
                // docking window is shown if FrameworkUIEvents is set and the current project has
                // at least one notification; the method then returns false.
                case (int)commands.CALC_CONTINUE:
                    if ((bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AnalysisCalculateContinue))
                    {
                        // FrameworkUIEvents is checked for null first, so a missing event sink
                        // just skips the window. With a notification count of zero the window is
                        // not opened either.
                        if (FrameworkUIEvents != null && ProductParentFormModel.CurrentProject.UserNotificationManager.Count > 0)
                            FrameworkUIEvents.ShowDockingWindow((int)DockingManagerType.UserNotification);
                        return false;
                    }
                    break;
                // Builds a batch run editor model for an interactive analysis of the active
                // scenario and shows it as a modal dialog owned by OwnerWindow. The project is
                // reached through ProductApplicationModel.ProjectManager here and cast to
                // IDomainProject; a different project type makes the cast throw.
                case (int)commands.SCENARIOMANAGER:
                    BatchRunEditorFormModel batchRunEditorFormModel = ((IGraphicalParentFormUIModel)m_ProductParentFormUIModel).ScenarioManagerControlModel
                        .NewBatchRunFormModel(BatchRunType.InteractiveAnalysis, ((IDomainProject)ProductApplicationModel.ProjectManager.CurrentProject).DomainDataSet.ScenarioManager.ActiveScenarioID);
                    // The form is created from the model just built, so its contents reflect the
                    // active scenario at the moment the command runs.
                    BatchRunEditorForm batchRunEditorForm = new BatchRunEditorForm(batchRunEditorFormModel);
                    FormLibrary.ShowDialog(batchRunEditorForm, ProductApplicationModel.UserInterface.OwnerWindow, true);
                    break;
                // Literal ids in this group open component editors; 3029 also maps here to
                // AnalysisCalculate but, unlike CALC, ignores the command result.
                case 3022:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ComponentsPatterns);
                    break;
                case 3037:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ComponentsMinorLosses);
                    break;
                case 3024:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ComponentsPipeCatalog);
                    break;
                case 3038:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ComponentsUnitDemands);
                    break;
                case 3039:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ComponentsValveCharacteristics);
                    break;
                case 3044:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ComponentsZones);
                    break;
                case 3029:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AnalysisCalculate);
                    break;
                case 3040:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ComponentsConstituents);
                    break;
                // The fire flow constraints action is taken from the water product action factory
                // with null and true as its arguments, and its result is discarded.
                case 3045:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.WaterProduct.Support.Actions.WaterProductActionFactory>().GetEditFireFlowConstraintsAction(null, true).Execute();
                    break;
                case 3046:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ComponentsFireFlowSettings);
                    break;
                // Each view case below opens a docking manager through the framework action
                // factory's show-docking-manager action. Each pairs a feature-tracking id with a
                // DockingManagerType, so the command layer records the use and shows the matching
                // window in one step.
                case (int)onlyCommands.VIEW_ALTERNATIVES:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.AnalysisScenarios, DockingManagerType.Scenario).Execute();
                    break;
                case (int)commands.RVW_ALTERNATIVES:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.AnalysisAlternatives, DockingManagerType.Alternative).Execute();
                    break;
                case (int)onlyCommands.VIEW_USERNOTIFICATIONS:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.AnalysisCalculationOptions, DockingManagerType.CalculationOption).Execute();
                    break;
                case (int)commands.RVW_USERNOTIFICATIONS:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.AnalysisUserNotifications, DockingManagerType.UserNotification).Execute();
                    break;
                case (int)onlyCommands.VIEW_TIMEBROWSER:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.AnalysisTimeBrowser, DockingManagerType.TimeBrowser).Execute();
                    break;
                case (int)onlyCommands.VIEW_TOTALFLOWMETERS:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.AnalysisTotalizingFlowMeters, DockingManagerType.TotalizingFlowMeter).Execute();
                    break;
                case (int)onlyCommands.VIEW_HYDRANTCURVES:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.AnalysisHydrantFlowCurves, DockingManagerType.HydrantFlowCurve).Execute();
                    break;
                case (int)onlyCommands.VIEW_SYSTEMHEADCURVES:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.AnalysisSystemHeadCurves, DockingManagerType.SystemHeadCurve).Execute();
                    break;
                case (int)onlyCommands.VIEW_NODEHGLCURVES:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.AnalysisFFResultsBrowser, DockingManagerType.FireFlowResultsBrowser).Execute();
                    break;
                case (int)onlyCommands.VIEW_SURGEPROTECTION:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.AnalysisFlushing, DockingManagerType.Flushing).Execute();
                    break;
                case (int)onlyCommands.VIEW_PUMPCURVES:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.AnalysisCombPumpCurves, DockingManagerType.CombinedPumpCurves).Execute();
                    break;
                case (int)onlyCommands.VIEW_COMPCENTER:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.AnalysisComputeCenter, DockingManagerType.ComputeCenter).Execute();
                    break;
                case (int)onlyCommands.VIEW_SYSTEMSTATS:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.AnalysisStatistics, DockingManagerType.Statistics).Execute();
                    break;
                // Recalculating the display runs the graphical refresh-annotation action, the same
                // action the unit cases use after a unit change.
                case (int)onlyCommands.RVW_RECALCDISPLAY:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<GraphicalActionFactory>().GetRefreshAnnotationAction().Execute();
                    break;
                // The customer table comes from a dedicated graphical action rather than a docking
                // manager.
                case (int)onlyCommands.VIEW_CUSTOMERTABLE:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<GraphicalActionFactory>().GetCustomerTableAction().Execute();
                    break;
                case (int)onlyCommands.VIEW_SELECTIONSETS:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.ViewSelectionSets, DockingManagerType.SelectionSet).Execute();
                    break;
                case (int)onlyCommands.VIEW_NETWORKNAVIGATOR:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.ViewNetworkNavigator, DockingManagerType.NetworkNavigator).Execute();
                    break;
                case (int)onlyCommands.VIEW_PROPERTYEDITOR:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.ViewProperties, DockingManagerType.PropertyEditor).Execute();
                    break;
                case (int)onlyCommands.VIEW_QUERYMANAGER:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.ViewQueries, DockingManagerType.Query).Execute();
                    break;
                case (int)onlyCommands.VIEW_SYMBOLOGY:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.ViewElementSymbology, DockingManagerType.ElementSymbology).Execute();
                    break;
                case (int)onlyCommands.VIEW_PROTOTYPEMANAGER:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.ViewPrototypes, DockingManagerType.Prototype).Execute();
                    break;
                case (int)onlyCommands.VIEW_FLEXTABLESMANAGER:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.ViewFlextables, DockingManagerType.FlexTable).Execute();
                    break;
                case (int)onlyCommands.VIEW_GRAPHSMANAGER:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.ViewGraphs, DockingManagerType.Graph).Execute();
                    break;
                case (int)onlyCommands.VIEW_PROFILEMANAGER:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.ViewProfiles, DockingManagerType.Profile).Execute();
                    break;
                case (int)onlyCommands.VIEW_NAMEDVIEWSMANAGER:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.ViewNamedViews, DockingManagerType.NamedView).Execute();
                    break;
                case (int)onlyCommands.VIEW_CONTOURSMANAGER:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.ViewContours, DockingManagerType.Contour).Execute();
                    break;
                case (int)onlyCommands.VIEW_QUICKGRAPH:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.ViewQuickGraph, DockingManagerType.QuickGraph).Execute();
                    break;
                case (int)onlyCommands.VIEW_PROPERTYGRIDCLASSES:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Support.Actions.ActionFactory>().GetShowDockingManagerAction(FeatureTrackingGUIDs.ViewPropertyGridCustomizations, DockingManagerType.PropertyGridCustomization).Execute();
                    break;
                // UPDATEDATABASE forwards the Synchronize command type with no follow-up in this
                // method.
                case (int)onlyCommands.UPDATEDATABASE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.Synchronize);
                    break;
                // The two docking window toggles return the command's unboxed bool directly, so
                // their results decide the method result.
                case (int)onlyCommands.MODELBUILDERWINDOW:
                    return (bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToggleDockingManagerModelGeneratorDockingWindow);
                case 6109:
                    return (bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToggleDockingManagerTerrainModelDockingWindow);
                // A progress form is created and owned by System.Windows.Forms.Form.ActiveForm,
                // which is null when the application has no active form; the Owner is then simply
                // null.
                case (int)onlyCommands.SYNCHRONIZEDRAWING:
                    ProgressIndicatorForm progressForm = new ProgressIndicatorForm();
                    progressForm.Owner = System.Windows.Forms.Form.ActiveForm;
                    // The feature-tracking mark is recorded before the synchronization runs, so it
                    // is logged even if the synchronize action later fails or throws.
                    m_ProductParentFormUIModel.ApplicationModel.LicensedFeatureSet.FeatureTrackingMark(FeatureTrackingGUIDs.ToolsSyncronizeDrawing);                        
                    // The synchronize action's result is not checked here, unlike in the CONVERT
                    // case.
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<GraphicalActionFactory>().GetSynchronizeDrawingAction(progressForm).Execute();
                    break;
                // The hydraulic simulation and alternatives-matrix commands receive this
                // ApplicationManager as their argument.
                case (int)commands.EXTENDED:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.HydraulicExtendedPeriodSimulation, this);
                    break;
                case (int)commands.STEADY:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.HydraulicSteadyState, this);
                    break;
                case (int)commands.VIEW_STATEMENT:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.DockingManagerAlternativesMatrix, this);
                    break;
                // Literal id 6113 runs the model builder action from the graphical action factory;
                // the tool ids that follow forward their command types without arguments.
                case 6113:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<GraphicalActionFactory>().GetModelBuilderAction().Execute();
                    break;
                case 6114:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsTRex);
                    break;
                case 6115:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsHyperlinks);
                    break;
                case 6116:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsThiessenPolygon);
                    break;
                // 6124 sends the same AdvancedDrawingInsertCircle command as commands.DRAW_CIRCLE
                // further down.
                case 6124:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AdvancedDrawingInsertCircle);
                    break;
                case 3026:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ComponentsEngineeringLibraries);
                    break;
                case 5021:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ViewBackgroundLayers);
                    break;
                case 6118:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsDarwinScheduler);
                    break;
                case 6122:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsWaterSafe);
                    break;
                case 6123:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsPipeRenewalPlanner);
                    break;
                case 6117:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsDarwinCalibrator);
                    break;
                case 6127:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsNetworkReconfiguration);
                    break;
                case 6119:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsSCADAConnect);
                    break;
                case 6120:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsSubmodelManager);
                    break;
                case 5032:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ViewBackgroundSettings);
                    break;
                case 6126:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsPipeBreakAnalysis);
                    break;
                // The contour labeling ids only record feature-tracking marks; nothing in this
                // method changes labels for them.
                case (int)onlyCommands.VIEW_CONTOURLABELING:
                    m_ProductParentFormUIModel.ApplicationModel.LicensedFeatureSet.FeatureTrackingMark(FeatureTrackingGUIDs.ToolsContourLabelEnd);
                    break;
                case (int)onlyCommands.VIEW_CONTOURLABELING_GLOBAL_END:
                    m_ProductParentFormUIModel.ApplicationModel.LicensedFeatureSet.FeatureTrackingMark(FeatureTrackingGUIDs.ToolsContourLabelGEnd);                        
                    break;
                case (int)onlyCommands.VIEW_CONTOURLABELING_INTERIOR:
                    m_ProductParentFormUIModel.ApplicationModel.LicensedFeatureSet.FeatureTrackingMark(FeatureTrackingGUIDs.ToolsContourLabelInterior);
                    break;
                case (int)onlyCommands.VIEW_CONTOURLABELING_GLOBAL_INTERIOR:
                    m_ProductParentFormUIModel.ApplicationModel.LicensedFeatureSet.FeatureTrackingMark(FeatureTrackingGUIDs.ToolsContourLabelGInterior);
                    break;
                case (int)onlyCommands.VIEW_CONTOURLABELING_GLOBAL_DELETE:
                    m_ProductParentFormUIModel.ApplicationModel.LicensedFeatureSet.FeatureTrackingMark(FeatureTrackingGUIDs.ToolsContourLabelDelete);
                    break;
                case (int)onlyCommands.VIEW_CONTOURLABELING_GLOBAL_DELETEALL:
                    m_ProductParentFormUIModel.ApplicationModel.LicensedFeatureSet.FeatureTrackingMark(FeatureTrackingGUIDs.ToolsContourLabelDeleteAll);
                    break;
                case (int)onlyCommands.VIEW_CONTOURLABELING_GLOBAL_SETTINGS:
                    m_ProductParentFormUIModel.ApplicationModel.LicensedFeatureSet.FeatureTrackingMark(FeatureTrackingGUIDs.ToolsContourLabelCS);
                    break;
                // The XML report action gets a GetMetafileFromBoundsCallback delegate wrapping
                // CreateMetafileFromBounds, so the report can ask this class for metafile images
                // of given bounds, plus the graphable element type ids from the graphical UI
                // model.
                case (int)onlyCommands.REPORT_XML:
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Drawing.Control.Support.Actions.GraphicalActionFactory>().GetXMLGeneratedReportAction(new GetMetafileFromBoundsCallback(CreateMetafileFromBounds), ((IGraphicalParentFormUIModel)m_ProductParentFormUIModel).GetGraphableElementTypeIDs()).Execute();
                    break;
                // Results and label commands in this group are forwarded without result checks.
                // The four pipe-label position cases pass an explicit null argument.
                case (int)onlyCommands.RVW_IN_CLOSEST:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsClosestElement);                        
                    break;
                case (int)onlyCommands.RVW_IN_PIPE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.Options);
                    break;
                case (int)onlyCommands.RVW_IN_PIPE_END:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsConnectionEndLabels, null);
                    break;
                case (int)onlyCommands.RVW_IN_PIPE_MIDDLE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsConnectionMiddleLabels, null);
                    break;
                case (int)onlyCommands.RVW_IN_PIPE_TOP:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsConnectionTopLabels, null);
                    break;
                case (int)onlyCommands.RVW_IN_PIPE_BOTTOM:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsConnectionBottomLabels, null);
                    break;
                // The scenario creator starts only when the prompt returns Yes. The prompt is
                // keyed by PromptKey.CreateScenario, is passed DialogResult.No and this as owner,
                // and takes its text and title from TextManager. Any other answer ends the case
                // with no action, and the method still returns true.
                case (int)commands.RVW_IN_NODE:
                    if (MessageBoxLibrary.ShowStoredResponseMessageBox(PromptKey.CreateScenario, DialogResult.No, this, TextManager.Current["ScenarioCreatorPrompt"], TextManager.Current["ScenarioCreatorTitle"]) == DialogResult.Yes)
                    {
                        // The scenario creator command receives false as its argument.
                        m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsStartScenarioCreator, false);
                    }
                    break;
                // The reservoir and node-label review ids forward command types with no arguments.
                case (int)commands.RVW_IN_RESERVOIR:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsSelectScenarioManager);
                    break;
                case (int)onlyCommands.RVW_IN_TANK:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsPipeLabelOffscreenBackPipes);
                    break;
                case (int)onlyCommands.RVW_IN_NODE_ELEVATION:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsLabelsNodeElevation);
                    break;
                case (int)onlyCommands.RVW_IN_NODE_DEMAND:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsLabelsNodeDemand);
                    break;
                case (int)onlyCommands.RVW_IN_NODE_HGL:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsLabelsNodeHGL);
                    break;
                case (int)commands.RVW_LABELS_MULTIROW:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsLabelsNodeMulti);
                    break;
                case (int)onlyCommands.RVW_IN_NODE_NODEID:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsLabelsNodeID);
                    break;
                case (int)onlyCommands.RVW_IN_NODE_NODEID_EDIT:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsLabelsNodeIDMulti);
                    break;
                case (int)commands.RVW_LABELS_NONE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsLabelsNodeNoLabels);
                    break;
                case (int)commands.RVW_IN_NODE_PRESSURE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsNodePressureResults);
                    break;
                // From here on, many review ids share the single
                // CommandType.ResultsEPSSIsolationCandidates and differ only in the integer
                // argument passed with it. That integer is what tells the command layer which view
                // to produce, so each id must keep its own value, and two ids given the same
                // number would produce the same view.
                case (int)commands.RVW_IN_EXTDEMAND_MIN:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 300);
                    break;
                case (int)commands.RVW_IN_EXTDEMAND_AVERAGE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 301);
                    break;
                case (int)commands.RVW_IN_EXT_FF:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 302);
                    break;
                case (int)commands.RVW_IN_EXT_AVAILABLEFLOW:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 303);
                    break;
                case (int)commands.RVW_IN_EXT_PRESSUREDEFICIT:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 305);
                    break;
                case (int)commands.RVW_IN_EXT_AVAILABLEFF:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 306);
                    break;
                case (int)commands.RVW_IN_EXT_RESERVOIR_NETINFLOW:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 307);
                    break;
                case (int)commands.RVW_IN_EXT_TANKPIPELEVEL:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 308);
                    break;
                case (int)commands.RVW_IN_EXT_SYSTEMNODE_AVAILABLEFLOW:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 309);
                    break;
                case (int)commands.RVW_IN_EXT_SYSTEMNODE_RESIDUAL:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 310);
                    break;
                case (int)commands.RVW_IN_EXT_ACCOUNTINGNODE_DEFICIT:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 321);
                    break;
                // The VIEW ids continue the same pattern, each passing its own integer to
                // ResultsEPSSIsolationCandidates.
                case (int)commands.VIEW_ISOLATIONVALVES:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 69);
                    break;
                case (int)commands.VIEW_FIREFLOWZONES:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 55);
                    break;
                case (int)commands.VIEW_CRITICALVALVES:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 54);
                    break;
                case (int)commands.VIEW_VALVESTATUS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 52);
                    break;
                case (int)commands.VIEW_FIREFLOWLINES:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 56);
                    break;
                case (int)commands.VIEW_CRITICALMAINS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 68);
                    break;
                case (int)commands.VIEW_FIREFLOWCONUSUMPTION:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 72);
                    break;
                case (int)commands.VIEW_CRITICALDEMANDS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 64);
                    break;
                case (int)commands.VIEW_ISOLATEDELEMENTS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 65);
                    break;
                case (int)commands.VIEW_CRITICALELEMENTS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 66);
                    break;
                case (int)commands.VIEW_FIREFLOWREQUIREDFLOW:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 60);
                    break;
                case (int)commands.VIEW_FIREFLOWVALVEGPMCLOSED:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 61);
                    break;
                case (int)commands.VIEW_FIREFLOWAVAILABLEFLOW:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 62);
                    break;
                case (int)commands.VIEW_FIREFLOWWATERMAIN:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 71);
                    break;
                case (int)commands.VIEW_FIREFLOWTANKCIRCULATION:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 70);
                    break;
                case (int)commands.VIEW_REVERSEDIRECTION:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 2);
                    break;
                case (int)commands.VIEW_FORWARDDIRECTION:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 5);
                    break;
                case (int)commands.VIEW_INTERCONNECTEDVALVES:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 15);
                    break;
                case (int)commands.VIEW_ISOLATEDPIPES:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 3);
                    break;
                case (int)commands.VIEW_CRITICALPIPES:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 10);
                    break;
                case (int)commands.VIEW_UNIDIRECTIONALPIPE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 6);
                    break;
                case (int)commands.VIEW_SERVICECONNECTION:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 1);
                    break;
                case (int)commands.VIEW_NEWFLUSHINGSCENARIO:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 9);
                    break;
                case (int)commands.VIEW_MAINTENANCESCENARIO:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 8);
                    break;
                case (int)commands.VIEW_FIREFLOWSCENARIO:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 12);
                    break;
                case (int)commands.VIEW_NEWFIREFLOWSCENARIO:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 7);
                    break;
                case (int)commands.VIEW_PIPEREPAIR:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 500);
                    break;
                case (int)commands.VIEW_TIMEANALYSIS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 700);
                    break;
                case (int)commands.VIEW_SERVICEINTERRUPTION:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 701);
                    break;
                case (int)commands.VIEW_CASHFLOW:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 4);
                    break;
                case (int)commands.VIEW_CUMULATIVECASHFLOW:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 13);
                    break;
                case (int)commands.VIEW_PRESENTWORTH:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 14);
                    break;
                case (int)commands.VIEW_ALTERNATIVEPIPES:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 73);
                    break;
                case (int)commands.VIEW_MODELLINGSTATISTICS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 800);
                    break;
                case (int)commands.VIEW_ABANDONEDELEMENTS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 23);
                    break;
                case (int)commands.VIEW_VALIDATION:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 26);
                    break;
                case (int)commands.VIEW_FLOWCALIBRATIONERRORS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 24);
                    break;
                case (int)commands.VIEW_FLOWTREND:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsEPSSIsolationCandidates, 810);
                    break;
                // The input cases in this block forward their command types with an explicit null
                // argument, except INPUT_PROPERTYGRIDFIELDNAMES, which passes -1, -1 and this in
                // an argument array.
                case (int)commands.INPUT_REPAIR:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InputOptionsExtendedPeriod, null);
                    break;
                case (int)commands.INPUT_CUSTOMERMETER:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.UnitsWater, null);
                    break;
                case (int)commands.INPUT_TOTALIZING:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InputTotalizingFlowMeter, null);
                    break;
                case (int)commands.INPUT_IRREGULARSERVICEAREA:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InputOptionsConduits, null);
                    break;
                case (int)commands.INPUT_DEMANDALLOCATIONCONTROL:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InputDemandAllocationControl, null);
                    break;
                case (int)commands.INPUT_PROPERTYGRIDFIELDNAMES:
                    // The two -1 values and this are forwarded as given; any meaning they carry is
                    // decided by the command layer.
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InputPipeLengthValve, new object[] { -1, -1, this });
                    break;
                // Time options, the profile viewer and the search commands follow; the search
                // commands receive this as their argument.
                case (int)commands.INPUT_TIMESTAMPS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InputOptionsTimes);
                    break;
                case (int)commands.PIP:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProfileViewer);
                    break;
                case (int)commands.FND:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ScenarioSearchFindConnection, this);
                    break;
                case (int)commands.FNF:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ScenarioSearchFindJunction, this);
                    break;
                case (int)commands.VST:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ScenarioSearchShowExistingVsNewElements, this);
                    break;
                // VIEW_HGL sends the same command type and argument as VST.
                case (int)commands.VIEW_HGL:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ScenarioSearchShowExistingVsNewElements, this);
                    break;
                // onlyCommands.VIEW_PIP and commands.PIP2 reach two different command types, and
                // only PIP2 passes this.
                case (int)onlyCommands.VIEW_PIP:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ScenarioViewPipeElevationMarks);
                    break;
                case (int)commands.PIP2:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ScenarioPipeElevationMarks, this);
                    break;
                // Before the model metrics command runs, the drawing's Version is set to the
                // project's DatabaseTotalNumberOfOpens plus one, cast to int. For a project opened
                // 4 times, Version becomes 5. The project cast to IGraphicalProject throws if the
                // current project is of another type.
                case (int)commands.CONFIGURATION:
                    IGraphicalProject graphicalProject = (IGraphicalProject)ProductParentFormModel.CurrentProject;
                    ProductParentFormModel.LayoutController.AutoCADDrawing.Version = (int)graphicalProject.DatabaseTotalNumberOfOpens + 1;
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ModelMetrics, this);
                    break;
                // The contour command receives a null argument.
                case (int)commands.VIEW_CONTOUR:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ScenarioContour, null);
                    break;
                // INPUT_OPTIONS and RVW_HI both run the Options command and differ only in the
                // integer argument passed (53 versus 1000).
                case (int)commands.INPUT_OPTIONS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.Options, 53);
                    break;
                case (int)commands.RVW_HI:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.Options, 1000);
                    break;
                // The event flow command receives a null argument.
                case (int)commands.EVENTFLOW:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ScenarioEventFlow, null);
                    break;
                // Each calculation-option command type is shared by two ids, which pass 0 or 1 to
                // pick the variant; the two tank/pump ids both use
                // CalculationOptionAdjustTankLevel.
                case (int)commands.CATEGORIES_RECALCTANKSTATUS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.CalculationOptionAdjustTankLevel, 0);
                    break;
                case (int)commands.CATEGORIES_RECALCPUMPSTATUS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.CalculationOptionAdjustTankLevel, 1);
                    break;
                case (int)commands.CATEGORIES_UNBALANCEDPOLICYSTOPRETRY:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.CalculationOptionFlowBalancedPolicy, 0);
                    break;
                case (int)commands.CATEGORIES_UNBALANCEDPOLICYCONTINUEWARNING:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.CalculationOptionFlowBalancedPolicy, 1);
                    break;
                case (int)commands.CATEGORIES_HEADERRORPOLICYSTOPRETRY:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.CalculationOptionHeadErrorPolicy, 0);
                    break;
                case (int)commands.CATEGORIES_HEADERRORPOLICYCONTINUEWARNING:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.CalculationOptionHeadErrorPolicy, 1);
                    break;
                // Literal 6310 opens external tools with no argument.
                case 6310:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsExternalTools);
                    break;
                // The change log action's result is stored in result.
                case 1044:
                    result = m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<GraphicalActionFactory>().GetOpenChangeLogAction().Execute();
                    break;
                // After a successful model import, the drawing is synchronized, the connection
                // decorations are rebuilt for the active scenario and the undo history is reset,
                // so earlier undo entries are not replayed against the imported model. A false
                // import result skips all three.
                case 1032:
                    if ((bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductImportModel))
                    {
                        m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<GraphicalActionFactory>().GetSynchronizeDrawingAction(new ProgressIndicatorForm(false, ProductApplicationModel.UserInterface.OwnerWindow)).Execute();
                        ProductLayoutController_UpdateAllConnectionDecorations(new int[] { ((IDomainProject)ProductParentFormModel.CurrentProject).ScenarioManager.ActiveScenarioID });
                        ProductParentFormModel.CurrentProject.UndoManager.Reset();
                    }
                    break;
                // Same import command with false as its argument. On success it synchronizes and
                // resets the undo history, but unlike 1032 it does not rebuild connection
                // decorations.
                case 1023:
                    if ((bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductImportModel, false))
                    {
                        m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<GraphicalActionFactory>().GetSynchronizeDrawingAction(new ProgressIndicatorForm(false, ProductApplicationModel.UserInterface.OwnerWindow)).Execute();
                        ProductParentFormModel.CurrentProject.UndoManager.Reset();
                    }
                    break;
                // The export ids forward their command types with no arguments and no result
                // checks.
                case 1038:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductExportPackage);
                    break;
                case 1039:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductExportEpanet);
                    break;
                case 1067:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductExportLegacy);
                    break;
                case 1068:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductExportGeometry);
                    break;
                case 1033:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductExportModel);
                    break;
                case 1031:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductExportSubmodel);
                    break;
                case 1034:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductExportDatabase);
                    break;
                // Presentation settings are imported through a graphical action with an empty
                // string and true. Only a successful import triggers the drawing synchronization
                // and the undo history reset.
                case 1021:
                    if (m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<GraphicalActionFactory>().GetImportPresentationSettingsAction(string.Empty, true).Execute())
                    {
                        m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<GraphicalActionFactory>().GetSynchronizeDrawingAction(new ProgressIndicatorForm(false, ProductApplicationModel.UserInterface.OwnerWindow)).Execute();
                        ProductParentFormModel.CurrentProject.UndoManager.Reset();
                    }
                    break;
                case 9053:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductCompactDatabase);
                    break;
                case 6311:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsDarwinDesigner);
                    break;
                case 6312:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsCriticality);
                    break;
                case 6321:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsLoadBuilder);
                    break;
                // New and Open both pass an argument array of null and true.
                case 1024:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductNew, new object[] { null, true });
                    break;
                case 1025:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductOpen, new object[] { null, true });
                    break;
                // For the submodel, database, model-file, package and legacy imports, the command
                // result goes into result. A false result returns false at once. Otherwise the
                // layout controller synchronizes with the database, using the current project cast
                // to IGraphicalProject and a progress form owned by OwnerWindow.
                case 1026:
                    result = (bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductImportSubmodel, true);
                    if (!result)
                        return false;
                    ProductParentFormModel.LayoutController.SynchronizeWithDatabase((IGraphicalProject)ProductParentFormModel.CurrentProject, new ProgressIndicatorForm(false, ProductApplicationModel.UserInterface.OwnerWindow));
                    break;
                case 1027:
                    result = (bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductImportDatabase, true);
                    if (!result)
                        return false;
                    ProductParentFormModel.LayoutController.SynchronizeWithDatabase((IGraphicalProject)ProductParentFormModel.CurrentProject, new ProgressIndicatorForm(false, ProductApplicationModel.UserInterface.OwnerWindow));
                    break;
                case 1037:
                    result = (bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductImportModelFile, true);
                    if (!result)
                        return false;
                    ProductParentFormModel.LayoutController.SynchronizeWithDatabase((IGraphicalProject)ProductParentFormModel.CurrentProject, new ProgressIndicatorForm(false, ProductApplicationModel.UserInterface.OwnerWindow));
                    break;
                // Literal 1028 returns false without running any command.
                case 1028:
                    return false;
                // Package and legacy imports pass an argument array of null and true, while the
                // other imports in this group pass a single true.
                case 1029:
                    result = (bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductImportPackage, new object[] { null, true });
                    if (!result)
                        return false;
                    ProductParentFormModel.LayoutController.SynchronizeWithDatabase((IGraphicalProject)ProductParentFormModel.CurrentProject, new ProgressIndicatorForm(false, ProductApplicationModel.UserInterface.OwnerWindow));
                    break;
                case 1035:
                    result = (bool)m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductImportLegacy, new object[] { null, true });
                    if (!result)
                        return false;
                    ProductParentFormModel.LayoutController.SynchronizeWithDatabase((IGraphicalProject)ProductParentFormModel.CurrentProject, new ProgressIndicatorForm(false, ProductApplicationModel.UserInterface.OwnerWindow));
                    break;
                // The literal 4000-range ids map to tools or label commands. 4006, 4010 and 4013
                // send the same command types as RVW_IN_TANK, RVW_IN_NODE_ELEVATION and
                // RVW_IN_NODE_HGL.
                case 4005:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsDatabaseUtilities);
                    break;
                case 4006:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsPipeLabelOffscreenBackPipes);
                    break;
                case 4010:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsLabelsNodeElevation);
                    break;
                case 4011:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsPrototypes);
                    break;
                case 4026:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsSkelebrator);
                    break;
                case 4012:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsUserDataExtensions);
                    break;
                case 4013:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ResultsLabelsNodeHGL);
                    break;
                case 4014:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsActiveTopology);
                    break;
                case 4015:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsBatchMorph);
                    break;
                // Element type change and the drawing primitives forward one command type each.
                // DRAW_STRAIGHTLINESHORTCUT sends AdvancedDrawingInsertArcLine.
                case (int)commands.CHANGE_ELEMENTTYPE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ChangeElement);
                    break;
                case (int)commands.DRAW_TEXT:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AdvancedDrawingInsertText);
                    break;
                case (int)commands.DRAW_TEXTVERTICAL:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AdvancedDrawingInsertVerticalText);
                    break;
                case (int)commands.DRAW_LINE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AdvancedDrawingInsertLine);
                    break;
                case (int)commands.DRAW_STRAIGHTLINESHORTCUT:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AdvancedDrawingInsertArcLine);
                    break;
                case (int)commands.DRAW_SQUARE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AdvancedDrawingInsertSquare);
                    break;
                case (int)commands.DRAW_RECTANGLE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AdvancedDrawingInsertRectangle);
                    break;
                case (int)commands.DRAW_CIRCLE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AdvancedDrawingInsertCircle);
                    break;
                case (int)commands.DRAW_POLYLINE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AdvancedDrawingInsertPolyLine);
                    break;
                case (int)commands.DRAW_ARC:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.AdvancedDrawingInsertArc);
                    break;
                // The report-option, GIS and graphics cases map ids to their command types. The
                // two GIS table cases run graphical actions and store their results in result.
                case (int)commands.INPUT_REPORTOPTIONSCOLUMNS_ELEMENTENHANCEDROWDATA:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ElementPipe);
                    break;
                case (int)commands.TOOLS_GISOVERRIDES:
                    result = m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Drawing.Control.Support.Actions.GraphicalActionFactory>().GetOpenGISIDFlexTableForm().Execute();
                    break;
                case (int)commands.TOOLS_EDITGISMAILMAN:
                    result = m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Drawing.Control.Support.Actions.GraphicalActionFactory>().GetOpenDeletedGISIDFlexTableForm().Execute();
                    break;
                case (int)commands.TOOLS_OPENWORKTABLE:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductShowWorkTable);
                    break;
                case (int)commands.GRAHPICS_LABELSKIN:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InputOptionsGraphing);
                    break;
                case (int)commands.GRAHPICS_LABELCHANGEDELEMENTS:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.GraphicsLabelChangedElements);
                    break;
                case (int)commands.INPUT_REPORTOPTIONSSUMMARYINFORMATION:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.UnitsIrr);
                    break;
                case (int)commands.INPUT_REPORTOPTIONSENERGY:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.InputReportOptionsEnergy);
                    break;
                // Layout label, rotation, selection and highlighting ids forward their command
                // types with no arguments.
                case 4022:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.LayoutDeleteLabels);
                    break;
                case 4023:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.LayoutResetLabels);
                    break;
                case 1030:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ProductExportDrawing);
                    break;
                case 4025:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.LayoutRotate);
                    break;
                case 4031:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsMoveElement);
                    break;
                case 4032:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsRotateElement);
                    break;
                case 4075:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsSelectByElement);
                    break;
                case 4076:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsSelectByAttribute);
                    break;
                case 4077:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsFindElement);
                    break;
                case 4078:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsSelectAll);
                    break;
                case 4079:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsInvertSelection);
                    break;
                case 4080:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsClearSelection);
                    break;
                case 4081:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsZoomToSelection);
                    break;
                case 4087:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsDuplicateElements);
                    break;
                case 4082:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsAddToSelection);
                    break;
                case 4083:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsRemoveFromSelection);
                    break;
                case 4084:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsSelectionToSelectionSet);
                    break;
                case 4027:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsMergeNodesInCloseProximity);
                    break;
                case 4085:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsHighlightSelection);
                    break;
                case 4086:
                    m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ToolsClearHighlighting);
                    break;

                #region CONNECT Server Add-on

                // The CONNECT ids each delegate to an ExecuteCONNECT method of this class, whose
                // result is stored in result.
                case (int)onlyCommands.CONNECT_ASSOCIATE_PROJECT:
                    result = ExecuteCONNECTAssociateProject();
                    break;
                case (int)onlyCommands.CONNECT_DISASSOCIATE_PROJECT:
                    result = ExecuteCONNECTDisassociateProject();
                    break;
                case (int)onlyCommands.CONNECT_PERSONAL_PORTAL:
                    result = ExecuteCONNECTPersonalPortal();
                    break;
                case (int)onlyCommands.CONNECT_PROJECT_PORTAL:
                    result = ExecuteCONNECTProjectPortal();
                    break;
                case (int)onlyCommands.CONNECT_SIGNIN:
                    result = ExecuteCONNECTSignIn();
                    break;
                case (int)onlyCommands.CONNECT_SIGNOUT:
                    result = ExecuteCONNECTSignout();
                    break;
                case (int)onlyCommands.CONNECT_PROJECT_OPTIONS:
                    result = ExecuteCONNECTProjectOptions();
                    break;
                #endregion
                #region TrackChanges Server Add-on

                // The TrackChanges ids delegate the same way to their ExecuteTrackChanges methods.
                case (int)onlyCommands.TRACKCHANGES_VIEW:
                    result = ExecuteTrackChangesView();
                    break;
                case (int)onlyCommands.TRACKCHANGES_TRACKCHANGES:
                    result = ExecuteTrackChanges();
                    break;
                case (int)onlyCommands.TRACKCHANGES_LOCK:
                    result = ExecuteTrackChangesLock();
                    break;
                case (int)onlyCommands.TRACKCHANGES_OPTIONS:
                    result = ExecuteTrackChangesOptions();
                    break;

                #endregion
                // These ids are accepted with no action. Listing them stops them reaching the
                // default, which would cast each id to CommandType and execute it.
                case 1069:
                case 6100:
                case 6101:
                case 6103:
                case 6104:
                case 6105:
                case 6106:
                case 6107:
                case 6206:
                case 6301:
                case 6302:
                case 6303:
                case 6304:
                case 7001:
                case 7002:
                case 7004:
                case 8015:
                    break;
                // Any other id is cast straight to CommandType and executed, so unlisted ids
                // depend on the CommandType enum sharing their numeric values. The cast is not
                // checked, and an id with no matching CommandType member is still passed on as
                // that number.
                default:
                    m_ProductParentFormUIModel.ExecuteCommand((Syrofen.Framework.Application.CommandType)id);
                    break;
            }
            // Cases that did not return early all end here and report true, whatever their
            // commands returned.
            return true;
        }
        #endregion
    }
}
