/*
 * Connects an ApplicationManager to a water product's parent form UI model and opens input files
 * into it. Start stores the model and registers this object as its COM user interface. It then
 * copies the model's docking control proxies into public fields, creates a layer control and
 * subscribes handlers to the model's event channels, the property grid and the layer control.
 * DisposeEvents removes the same handlers and clears the Initialized flag, so a later
 * InitializeEvents can add them again. AttachProjectToAutoCAD picks an open or import path from
 * the input file's extension, then refreshes connection decorations for the active scenario and
 * reports hidden data set types. The remaining methods run CONNECT and change tracking actions
 * from action factories or post UI refresh notifications; those that read
 * m_ProductParentFormUIModel need Start to have run first.
 */
using System;
using System.Windows.Forms;
using Syrofen.Support.Support;
using Syrofen.Framework.Application;
using Syrofen.Framework.Support.Actions;
using Syrofen.Framework.Windows.Forms.Library;
using Syrofen.Framework.Library;
using Syrofen.Domain;

namespace Syrofen
{
    namespace Idaho
    {
        namespace AutoCAD
        {
            /// <summary>
            /// Connects the drawing host to the product's parent form UI model, its docking controls and its event channels.
            /// </summary>
            public partial class ApplicationManager 
                : System.Windows.Forms.IWin32Window, Syrofen.Framework.Application.IUserInterface, System.IDisposable, Syrofen.Support.User.IStoredResponseMessageQuestionHandler, Syrofen.Support.User.IMessageQuestionHandler, Syrofen.Support.User.IMessageHandler
            {
                #region Variable Declarations

                private string m_inputFileName = "";
                private RectangularBoundArgs rectangularBoundArgs = new RectangularBoundArgs();
                /// <summary>
                /// Holds the window handle passed to the constructor; the field starts as
                /// IntPtr.Zero and the constructor replaces it.
                /// </summary>
                private System.IntPtr m_windowHandle = System.IntPtr.Zero;
                
                /// <summary>
                /// The docking control proxies below stay null until Start runs
                /// InitializeFromUIModel, which copies each one from the parent form UI model. They
                /// are public, so outside code can read or replace them after that.
                /// </summary>
                public Syrofen.Drawing.Control.Components.ScenarioManagerUserControlProxy scenariomanagerProxy = null;
                public Syrofen.Drawing.Control.Components.AlternativeManagerUserControlProxy alternativemanagerProxy = null;
                public Syrofen.Drawing.Control.Components.CalculationOptionsTreeUserControlProxy calculationoptionsmanagerProxy = null;
                public Syrofen.Drawing.Control.Components.PropertyGridUserControlProxy propertygridProxy = null;
                /// <summary>
                /// Unlike the proxies, this is not taken from the UI model: InitializeLayerControl
                /// builds a new LayerControl and stores it here during Start.
                /// </summary>
                public Syrofen.Drawing.Control.Components.LayerControl layerControlLayers = null;
                public Syrofen.Drawing.Control.Components.ProfileUserControlProxy profilemanagerProxy = null;
                public Syrofen.Drawing.Control.Components.ElementSymbologyUserControlProxy elementThemeUserControlProxy = null;
                public Syrofen.Drawing.Control.Components.FlexTableManagerUserControlProxy flexTableManagerUserControlProxy = null;
                public Syrofen.Drawing.Control.Components.ScenarioAnimationUserControlProxy scenarioanimationsmanagerProxy = null;
                public Syrofen.Drawing.Control.Components.NamedViewControlProxy namedViewControlProxy = null;
                public Syrofen.Drawing.Control.Components.SelectionSetManagerUserControlProxy selectionsetmanagerProxy = null;
                public Syrofen.Drawing.Control.Components.DrawingNavigatorUserControlProxy drawingNavigatorUserControlProxy = null;
                public Syrofen.Drawing.Control.Components.UserNotificationUserControlProxy userNotificationListViewControlProxy = null;
                public Syrofen.Drawing.Control.Components.GraphListViewUserControlProxy graphListViewUserControlProxy = null;
                public Syrofen.Drawing.Control.Components.QuickGraphViewerDockingControlProxy quickGraphViewUserControlProxy = null;
                public Syrofen.Drawing.Control.Components.PrototypeControlProxy prototypesManagerViewUserControlProxy = null;
                public Syrofen.Drawing.Control.Components.QueryControlProxy queryManagerViewUserControlProxy = null;
                public Syrofen.Drawing.Control.Components.ContourProxy contourUserControlProxy = null;
                public Syrofen.Drawing.Control.Components.WorkspaceManagerProxy customizationControlProxy = null;
                public Syrofen.WaterProduct.Forms.FireFlowNavigatorProxy fireFlowControlProxy = null;
                public Syrofen.WaterProduct.Forms.FlushingNavigatorProxy flushingControlProxy = null;
                private string presentationSettingsFile = "";
                public Syrofen.Water.Forms.UserControls.Components.TotalizingFlowMeterProxy flowMeterUserControlProxy = null;
                public Syrofen.Water.Forms.UserControls.Components.HydrantFlowCurveProxy hydrantFlowUserControlProxy = null;
                public Syrofen.Water.Forms.UserControls.Components.SystemHeadCurveProxy systemHeadUserControlProxy = null;
                public Syrofen.Water.Forms.UserControls.Components.CombinationPumpCurveProxy combinationPumpCurveProxy = null;

                /// <summary>
                /// This is the FrameworkUIEvents object that keeps track of the GUI Notifications, thru its Delegates.
                /// </summary>
                private Syrofen.Framework.Support.IFrameworkUIEvents m_frameworkUIEvents = null;

                private bool m_bBlockSelectElement = false;

				private System.Collections.IDictionary gemsMap = null;

                private bool scenarioloaded = false;

                private bool initialized = false;

                #endregion

                #region Constructor and Finalize

                /// <summary>
                /// Constructor
                /// </summary>
                public ApplicationManager(System.IntPtr windowHandle)
                {
                    // Only the handle is kept at construction; no UI model is attached and no
                    // events are subscribed until Start is called.
                    m_windowHandle = windowHandle;
				}

                /// <summary>
                /// Finalize method
                /// </summary>
                ~ApplicationManager()
                {
                    // Called by the garbage collector on finalization; it forwards to Dispose with
                    // false rather than true.
                    this.Dispose(false);
                }

                #endregion

                #region Initialization Methods

                /// <summary>
                /// Null until Start sets it. InitializeFromUIModel, AttachProjectToAutoCAD and
                /// several action methods dereference it without a null check.
                /// </summary>
                protected Syrofen.WaterProduct.Application.WaterProductParentFormUIModel m_ProductParentFormUIModel = null;


                /// <summary>
                /// Initializes the manager from the given parent form UI model.
                /// </summary>
                public void Start(Syrofen.WaterProduct.Application.WaterProductParentFormUIModel amodel)
                {

                    // The model is stored first because every later step in Start reads it.
                    // SetCOMUserInterface hands this object to the model before any proxy is
                    // copied.
                    this.m_ProductParentFormUIModel = amodel;
                    m_ProductParentFormUIModel.SetCOMUserInterface(this);

                    // set all the proxies
                    InitializeFromUIModel();

                    // The layer control is built before InitializeEvents, which attaches seven
                    // handlers through the LayerControl property.
                    InitializeLayerControl();
                    // If Start is called a second time, the proxies are copied again and a new
                    // layer control is built. The guard at the top of InitializeEvents keeps
                    // handlers from being added a second time while Initialized is true.
                    InitializeEvents();
                }


                private void InitializeFromUIModel()
                {
                    // Copies each proxy reference from the model into the matching public field.
                    // Several fields differ from the model's property name:
                    // scenarioanimationsmanagerProxy takes EPSResultsBrowserProxy, and
                    // drawingNavigatorUserControlProxy takes NetworkNavigatorProxy.
                    this.propertygridProxy = m_ProductParentFormUIModel.PropertyGridProxy;

                    this.scenariomanagerProxy = m_ProductParentFormUIModel.ScenarioManagerProxy;
                    this.alternativemanagerProxy = m_ProductParentFormUIModel.AlternativeManagerProxy;
                    this.calculationoptionsmanagerProxy = m_ProductParentFormUIModel.CalculationOptionsManagerProxy;
                    this.profilemanagerProxy = m_ProductParentFormUIModel.ProfilesProxy;
                    this.elementThemeUserControlProxy = m_ProductParentFormUIModel.ElementSymbologyProxy;
                    this.flexTableManagerUserControlProxy = m_ProductParentFormUIModel.FlexTableProxy;
                    this.scenarioanimationsmanagerProxy = m_ProductParentFormUIModel.EPSResultsBrowserProxy;
                    this.namedViewControlProxy = m_ProductParentFormUIModel.NamedViewProxy;
                    this.selectionsetmanagerProxy = m_ProductParentFormUIModel.SelectionSetProxy;
                    this.drawingNavigatorUserControlProxy = m_ProductParentFormUIModel.NetworkNavigatorProxy;
                    this.userNotificationListViewControlProxy = m_ProductParentFormUIModel.UserNotificationProxy;
                    this.graphListViewUserControlProxy = m_ProductParentFormUIModel.GraphsProxy;
                    this.quickGraphViewUserControlProxy = m_ProductParentFormUIModel.QuickGraphProxy;
                    this.prototypesManagerViewUserControlProxy = m_ProductParentFormUIModel.PrototypeProxy;
                    this.queryManagerViewUserControlProxy = m_ProductParentFormUIModel.QueriesProxy;
                    this.contourUserControlProxy = m_ProductParentFormUIModel.ContoursProxy;
                    this.customizationControlProxy = m_ProductParentFormUIModel.WorkspaceManagerProxy;
                    this.fireFlowControlProxy = m_ProductParentFormUIModel.FireFlowNavigatorProxy;
                    this.flushingControlProxy = m_ProductParentFormUIModel.FlushingNavigatorProxy;

                    this.flowMeterUserControlProxy = m_ProductParentFormUIModel.TotalizingFlowMeterProxy;
                    this.hydrantFlowUserControlProxy = m_ProductParentFormUIModel.HydrantFlowCurveProxy;
                    this.systemHeadUserControlProxy = m_ProductParentFormUIModel.SystemHeadCurveProxy;
                    this.combinationPumpCurveProxy = m_ProductParentFormUIModel.CombinationPumpCurveProxy;

                    // Called last, once every proxy field has been read from the model.
                    m_ProductParentFormUIModel.DoLazyInitialization();
                }

                private void InitializeEvents()
                {
                    // Makes repeated calls harmless. After a full run, Initialized is true and the
                    // method returns here at once; DisposeEvents sets it back to false.
                    if (Initialized == true)
                    {
                        return;
                    }

                    this.ProductParentFormModel.DomainSelectionEventChannel.SelectionChanged += new Syrofen.Framework.Support.DomainSelectionChangedHandler(HandleDomainSelectionEventChannel_SelectionChanged);
                    this.ProductParentFormModel.ProjectEventChannel.ProjectOpened += new Syrofen.Framework.Application.ProjectEventHandler(ProjectEventChannel_ProjectOpened);
                    this.ProductParentFormModel.ProjectEventChannel.ProjectClosed += new Syrofen.Framework.Application.ProjectEventHandler(ProjectEventChannel_ProjectClosed);
                    this.ProductParentFormModel.ProjectEventChannel.ProjectChanged += new Syrofen.Framework.Application.ProjectEventHandler(ProjectEventChannel_ProjectChanged);
                    this.ProductParentFormModel.ProjectEventChannel.ProjectRenamed += new Syrofen.Framework.Application.ProjectEventHandler(ProjectEventChannel_ProjectRenamed);
                    this.ProductParentFormModel.ProjectEventChannel.ProjectDirtyChanged += new Syrofen.Framework.Application.ProjectEventHandler(ProjectEventChannel_ProjectDirtyChanged);
                    this.ProductParentFormModel.ScenarioEventChannel.ScenarioChanged += new Syrofen.Framework.Support.ScenarioManagerChangeHandler(ScenarioEventChannel_ScenarioChanged);
                    // ApplicationChanged gets two handlers. Both run on each event, in
                    // subscription order: the general handler first, then the CONNECT client
                    // handler.
                    this.ProductParentFormModel.ApplicationEventChannel.ApplicationChanged += new Syrofen.Framework.Application.ApplicationChangedHandler(ApplicationChangedEventHandler);
                    this.ProductParentFormModel.ApplicationEventChannel.ApplicationChanged += new Syrofen.Framework.Application.ApplicationChangedHandler(ApplicationChangedEventHandler_CONNECTClient);
                    this.ProductParentFormModel.ActiveSelectionEventChannel.ActiveSelectionChanged += new Syrofen.Framework.Support.ActiveSelectionChangedEventHandler(HandleActiveSelectionEventChannel_ActiveSelectionChanged);
                    this.ProductParentFormModel.SearchResultsEventChannel.SearchResultsChanged += new Syrofen.Framework.Support.SearchResultsChangedHandler(SearchResultsEventChannel_SearchResultsChanged);
                    // Besides the model's channels, handlers are attached to the property grid
                    // control and the layer control. Both properties must return non-null objects
                    // here, or the method throws before Initialized is set.
                    this.PropertyGridUserControl.PropertyGridControl.PropertyEditorModelChanged += new Syrofen.Framework.Windows.Forms.Components.PropertyEditorModelChangedHandler(m_propertyGridControl_PropertyEditorModelChanged);
                    this.LayerControl.LayerDefinitionVisibilityChanged += new Syrofen.Drawing.LayerEventHandler(layerControlLayers_LayerDefinitionVisibilityChanged);
                    this.LayerControl.LayerDefinitionSymbolChanged += new Syrofen.Drawing.LayerEventHandler(layerControlLayers_LayerDefinitionSymbolChanged);
                    this.LayerControl.LayerDefinitionSymbolStyleChanged += new Syrofen.Drawing.LayerEventHandler(layerControlLayers_LayerDefinitionSymbolStyleChanged);
                    this.LayerControl.LayerDefinitionSymbolSizeChanged += new Syrofen.Drawing.LayerEventHandler(layerControlLayers_LayerDefinitionSymbolSizeChanged);
                    // Shifting a layer definition up and shifting it down share one handler.
                    this.LayerControl.LayerDefinitionShiftedUp += new Syrofen.Drawing.LayerEventHandler(layerControlLayers_LayerDefinitionShifted);
                    this.LayerControl.LayerDefinitionShiftedDown += new Syrofen.Drawing.LayerEventHandler(layerControlLayers_LayerDefinitionShifted);
                    this.LayerControl.LayerDefinitionSelected += new Syrofen.Drawing.LayerEventHandler(layerControlLayers_LayerDefinitionSelected);
                    this.ProductParentFormModel.ShowDockingManagerRequestedEventChannel.ShowDockingManagerRequested += new Syrofen.Framework.Support.ShowDockingManagerRequestedHandler(HandleDockingManagerRequestedEventChannel_ShowDockingManagerRequested);

                    // Set only after every subscription above has been added; an exception part
                    // way through leaves the flag false.
                    Initialized = true;
                }


                private void DisposeEvents()
                {
                    // Removes each handler that InitializeEvents added, both ApplicationChanged
                    // handlers included. A new delegate to the same method and target compares
                    // equal, so -= detaches the original subscription.
                    this.ProductParentFormModel.DomainSelectionEventChannel.SelectionChanged -= new Syrofen.Framework.Support.DomainSelectionChangedHandler(HandleDomainSelectionEventChannel_SelectionChanged);
                    this.ProductParentFormModel.ProjectEventChannel.ProjectOpened -= new Syrofen.Framework.Application.ProjectEventHandler(ProjectEventChannel_ProjectOpened);
                    this.ProductParentFormModel.ProjectEventChannel.ProjectClosed -= new Syrofen.Framework.Application.ProjectEventHandler(ProjectEventChannel_ProjectClosed);
                    this.ProductParentFormModel.ProjectEventChannel.ProjectChanged -= new Syrofen.Framework.Application.ProjectEventHandler(ProjectEventChannel_ProjectChanged);
                    this.ProductParentFormModel.ProjectEventChannel.ProjectRenamed -= new Syrofen.Framework.Application.ProjectEventHandler(ProjectEventChannel_ProjectRenamed);
                    this.ProductParentFormModel.ProjectEventChannel.ProjectDirtyChanged -= new Syrofen.Framework.Application.ProjectEventHandler(ProjectEventChannel_ProjectDirtyChanged);
                    this.ProductParentFormModel.ScenarioEventChannel.ScenarioChanged -= new Syrofen.Framework.Support.ScenarioManagerChangeHandler(ScenarioEventChannel_ScenarioChanged);
                    this.ProductParentFormModel.ApplicationEventChannel.ApplicationChanged -= new Syrofen.Framework.Application.ApplicationChangedHandler(ApplicationChangedEventHandler);
                    this.ProductParentFormModel.ApplicationEventChannel.ApplicationChanged -= new Syrofen.Framework.Application.ApplicationChangedHandler(ApplicationChangedEventHandler_CONNECTClient);
                    this.ProductParentFormModel.ActiveSelectionEventChannel.ActiveSelectionChanged -= new Syrofen.Framework.Support.ActiveSelectionChangedEventHandler(HandleActiveSelectionEventChannel_ActiveSelectionChanged);
                    this.ProductParentFormModel.SearchResultsEventChannel.SearchResultsChanged -= new Syrofen.Framework.Support.SearchResultsChangedHandler(SearchResultsEventChannel_SearchResultsChanged);
                    this.PropertyGridUserControl.PropertyGridControl.PropertyEditorModelChanged -= new Syrofen.Framework.Windows.Forms.Components.PropertyEditorModelChangedHandler(m_propertyGridControl_PropertyEditorModelChanged);
                    this.LayerControl.LayerDefinitionVisibilityChanged -= new Syrofen.Drawing.LayerEventHandler(layerControlLayers_LayerDefinitionVisibilityChanged);
                    this.LayerControl.LayerDefinitionSymbolChanged -= new Syrofen.Drawing.LayerEventHandler(layerControlLayers_LayerDefinitionSymbolChanged);
                    this.LayerControl.LayerDefinitionSymbolStyleChanged -= new Syrofen.Drawing.LayerEventHandler(layerControlLayers_LayerDefinitionSymbolStyleChanged);
                    this.LayerControl.LayerDefinitionSymbolSizeChanged -= new Syrofen.Drawing.LayerEventHandler(layerControlLayers_LayerDefinitionSymbolSizeChanged);
                    this.LayerControl.LayerDefinitionShiftedUp -= new Syrofen.Drawing.LayerEventHandler(layerControlLayers_LayerDefinitionShifted);
                    this.LayerControl.LayerDefinitionShiftedDown -= new Syrofen.Drawing.LayerEventHandler(layerControlLayers_LayerDefinitionShifted);
                    this.LayerControl.LayerDefinitionSelected -= new Syrofen.Drawing.LayerEventHandler(layerControlLayers_LayerDefinitionSelected);
                    this.ProductParentFormModel.ShowDockingManagerRequestedEventChannel.ShowDockingManagerRequested -= new Syrofen.Framework.Support.ShowDockingManagerRequestedHandler(HandleDockingManagerRequestedEventChannel_ShowDockingManagerRequested);

                    // Clearing the flag lets a later InitializeEvents call subscribe again.
                    Initialized = false;
                }


                private void InitializeLayerControl()
                {
                    // Each call replaces the field with a fresh LayerControl; Start is the caller.
                    this.layerControlLayers = new Syrofen.Drawing.Control.Components.LayerControl();
                }

                #endregion

                #region CommandEvents

                /// <summary>
                /// Chooses between the generic hidden-data-set-type message and a single info
                /// prompt. Any hidden type named exactly "UKStormCAD" (case-sensitive) switches to
                /// the prompt. For example, hidden types {A, UKStormCAD} show only the UK prompt
                /// and do not list A.
                /// </summary>
                private void ShowHiddenDataSetTypesInSourceMessage(Syrofen.Domain.DomainDataSetTypeCollection hiddenDataSetTypes, Syrofen.Framework.Application.IApplicationModel applicationModel)
                {
                    bool ignoreUKDataSetSchema = false;

                    // The loop keeps scanning after a match; the flag only ever moves from false
                    // to true.
                    foreach (IDomainDataSetType dataSetType in hiddenDataSetTypes)
                    {
                        if (dataSetType.Name == "UKStormCAD")
                        {
                            ignoreUKDataSetSchema = true;
                        }
                    }

                    if (ignoreUKDataSetSchema == false)
                    {
                        // OwnerWindow is cast with as, so an owner that is not an IWin32Window is
                        // passed as null instead of throwing.
                        StandardMessagesLibrary.ShowHiddenDataSetTypesInSourceMessage(hiddenDataSetTypes, applicationModel.UserInterface.OwnerWindow as IWin32Window, applicationModel.Description.Label);
                    }
                    else
                    {
                        MessageBoxLibrary.ShowInfo(applicationModel.UserInterface.OwnerWindow as IWin32Window, TextManager.Current["hssp.HiddenUKSubSchemaInfoPrompt"], applicationModel.Description.Label);
                    }
                }

                private string GetLastProductSaved(Syrofen.Drawing.Domain.IGraphicalProject project)
                {
                    // Looks up the data set field named LastProductSaved, reads its value for the
                    // data set's own Id and returns the ToString of that value.
                    return project.DomainDataSet.FieldManager.DomainDataSetField("LastProductSaved").GetValue(project.DomainDataSet.Id).ToString();
                }

                /// <summary>
                /// Opens or imports the input file according to its extension.
                /// </summary>
                private object AttachProjectToAutoCAD()
                {
                    // Returns boxed bools: false when a branch fails or any exception occurs, true
                    // otherwise, so callers receive an object rather than a bool. The file-type
                    // branch and the steps after it all run inside this one try.
                    try
                    {
                        // IMPORTANT: If any less-used file extensions are added, make sure they are not accidentally interpreted
                        // as the file extension of one of the other file types (eg. '.wt' and '.wtg')!
                        string extension = System.IO.Path.GetExtension(inputFileName);
                        // Matching ignores case by lowering with the invariant culture; for
                        // example, "Net.WTG" gives ".WTG" and then ".wtg". A file without an
                        // extension yields an empty string that matches no case, and the steps
                        // after the switch still run against whatever project is current. A null
                        // inputFileName makes GetExtension return null, ToLower throws, and the
                        // catch returns false.
                        switch (extension.ToLower(System.Globalization.CultureInfo.InvariantCulture))
                        {
                            // Database files go through ImportDatabase with isLocal set to true.
                            case ".mdb":
                            case ".sqlite":
                                ImportDatabase(inputFileName, true);
                                break;
                            case ".wtg":
                            case ".stc":
                            case ".swg":
                            case ".csd":
                            case ".swc":
                            case ".ppc":
                            case ".ppk":
                            case ".stsw":
                                // Feature usage is recorded before any check, so it is marked even
                                // when the file turns out to be already open.
                                m_ProductParentFormUIModel.ApplicationModel.LicensedFeatureSet.FeatureTrackingMark(Syrofen.Framework.Application.FeatureTrackingGUIDs.FileImportDatabase);
                                
                                // A file that is already open ends the method here with an error
                                // box and false, skipping the decoration refresh and the
                                // hidden-type check.
                                if (ProductApplicationModel.ProjectManager.FindAlreadyOpen(inputFileName) != null)
                                {
                                    System.Windows.Forms.MessageBox.Show(TextManager.Current["ProjectAlreadyOpenWarning"], ProductApplicationModel.Description.Label, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    return false;
                                }

                                // A different current project is closed first. The path comparison
                                // ignores case, so C:\A.wtg and c:\a.WTG count as the same file
                                // and no close happens.
                                if (ProductApplicationModel.ProjectManager.CurrentProject != null &&
                                    !ProductApplicationModel.ProjectManager.CurrentProject.FullPath.Equals(inputFileName, StringComparison.OrdinalIgnoreCase))
                                {
                                    ProductApplicationModel.ProjectManager.CurrentProject.Close();
                                }

                                // Only NominalProjectPath is set on the default properties before
                                // the project is opened.
                                ProjectProperties aProps = ProjectProperties.Default;

                                aProps.NominalProjectPath = inputFileName;

                                ProductApplicationModel.ProjectManager.OpenProject(aProps);
                                // Marking the opened project untitled matters for ImportDatabase.
                                // That method closes the current project before importing only
                                // when it is untitled and its path differs from the input file.
                                ProductApplicationModel.ProjectManager.CurrentProject.IsUntitled = true;
                                break;
                            case ".ppw":
                                // .ppw files are handed to HGLAnalysisCommand with the path as its
                                // argument. The resulting current project is then marked untitled,
                                // as for the types above.
                                m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.HGLAnalysisCommand, inputFileName);
                                ProductApplicationModel.ProjectManager.CurrentProject.IsUntitled = true;
                                break;
                            case ".hif":
                            case ".stm":
                            case ".swr":
                                m_ProductParentFormUIModel.ApplicationModel.LicensedFeatureSet.FeatureTrackingMark(Syrofen.Framework.Application.FeatureTrackingGUIDs.FileImportDatabase);
                                // These types open through OpenFileWithSpecifiedExtension with
                                // false as its second argument. A false result is returned at
                                // once, skipping the refresh steps after the switch.
                                bool bOpenFileResult = m_ProductParentFormUIModel.OpenFileWithSpecifiedExtension(inputFileName, false);

                                if (bOpenFileResult == false)
                                {
                                    return bOpenFileResult;
                                }

                                break;
                        }

                        // Runs for every path that reaches the end of the switch. Connection
                        // decorations are refreshed for the active scenario only, passed as a
                        // one-element id array. If no project is current, the cast yields null,
                        // the ScenarioManager access throws, and the catch turns that into false.
                        ProductLayoutController_UpdateAllConnectionDecorations(new int[] { ((Syrofen.Framework.Application.IDomainProject)this.ProductParentFormModel.CurrentProject).ScenarioManager.ActiveScenarioID });

                        // Asks the opened data source for sub-schemas hidden from the user; the
                        // message is shown only when at least one is found.
                        Syrofen.Domain.DomainDataSetTypeCollection hiddenDataSetTypes = FrameworkHelperLibrary.GetHiddenSubSchemasForUserAwareness(this.ProductParentFormModel.CurrentGraphicalProject.DomainDataSet.DomainDataSetManager.DataSource);

                        if (hiddenDataSetTypes.Count > 0)
                        {
                            ShowHiddenDataSetTypesInSourceMessage(hiddenDataSetTypes, this.ProductApplicationModel);
                        }
                    }
                    catch (Exception)
                    {
                        // Catch any exception, and return false from this function
                        return false;
                    }

                    // Return that everything went okay
                    return true;
                }

                /// <summary>
                /// Imports fileName through the ImportProject command, passing {fileName, isLocal},
                /// and converts the returned object to bool. First, an untitled current project is
                /// closed unless its path equals inputFileName, ignoring case. Any exception is
                /// shown in an exception box and the method returns false.
                /// </summary>
                private bool ImportDatabase(string fileName, bool isLocal)
                {
                    bool bOk = false;
                    try
                    {
                        // Close the active project if its untitled and has a different name the the input file
                        if (this.ProductApplicationModel.ProjectManager.CurrentProject != null && this.ProductApplicationModel.ProjectManager.CurrentProject.IsUntitled && !this.ProductApplicationModel.ProjectManager.CurrentProject.FullPath.Equals(inputFileName, StringComparison.OrdinalIgnoreCase))
                        {
                            this.ProductApplicationModel.ProjectManager.CurrentProject.Close();
                        }

						object[] parms = new object[] { fileName, isLocal };
                        object result = m_ProductParentFormUIModel.ExecuteCommand(Syrofen.Framework.Application.CommandType.ImportProject, parms);

                        // Convert.ToBoolean turns a null result into false and a boxed bool into
                        // its value. A result it cannot convert throws and is handled by the catch
                        // below.
                        bOk = Convert.ToBoolean(result);
					}
                    catch (Exception exc)
                    {
                        // The owner window argument is null and this manager is passed as the
                        // fourth argument. The box is captioned with the application description's
                        // Name.
                        Syrofen.Framework.Windows.Forms.Library.MessageBoxLibrary.ShowException(null,
                            exc,
                            this.ProductParentFormModel.ApplicationDescription.Name, this);

                        bOk = false;
                    }

                    return bOk;
                }

                #endregion

                #region Initialize CONNECT Client and Track Changes Visually

                private void InitializeCONNECTClientVisually() 
                {
                    // Posts the CONNECTClientRefresh command id, cast to int, through
                    // FrameworkUIEvents.OnNotifyUI; the method does nothing beyond raising that
                    // notification.
                    this.FrameworkUIEvents.OnNotifyUI((int)NotifyUICmdId.CONNECTClientRefresh);
                }

                private void RefreshTrackChangesVisually()
                {
                    // Same pattern as the CONNECT refresh, posting the TrackChangesRefresh command
                    // id instead.
                    this.FrameworkUIEvents.OnNotifyUI((int)NotifyUICmdId.TrackChangesRefresh);
                }
                
                #endregion

                #region Implicit Dependency To CONNECT Client and Track Changes

                private bool ExecuteCONNECTAssociateProject()
                {
                    // The owner window is cast directly, so an owner of another type throws
                    // InvalidCastException here rather than giving null. Its Handle and this
                    // manager go to the associate action, which is built with true, and that
                    // action's Execute result is returned.
                    IWin32Window window = (IWin32Window)this.ApplicationModel.UserInterface.OwnerWindow;
                    
                    return this.ApplicationModel.GetActionFactory<ActionFactory>().GetAssociateProjectAction(true, window.Handle, this).Execute();
                }

                private bool ExecuteCONNECTDisassociateProject()
                {
                    // Returns the disassociate action's Execute result unchanged.
                    return this.ApplicationModel.GetActionFactory<ActionFactory>().GetDisassociateProjectAction().Execute();
                }

                private bool ExecuteCONNECTPersonalPortal()
                {
                    // Both portal actions receive this manager's MessageHandler and return their
                    // own Execute result.
                    return this.ApplicationModel.GetActionFactory<ActionFactory>().GetOpenPersonalPortalAction(this.MessageHandler).Execute();
                }

                private bool ExecuteCONNECTProjectPortal()
                {
                    return this.ApplicationModel.GetActionFactory<ActionFactory>().GetOpenProjectPortalAction(this.MessageHandler).Execute();
                }

                private bool ExecuteCONNECTSignIn()
                {
                    IWin32Window window = (IWin32Window)this.ApplicationModel.UserInterface.OwnerWindow;

                    // Shows the login window on the CONNECT client control model, parented to the
                    // owner window handle. The method returns true whatever the login outcome.
                    this.m_ProductParentFormUIModel.SyrofenParentFormModel.CONNECTClientControlModel.ShowLoginWindow(this.MessageHandler, window.Handle);
                    return true;
                }

                private bool ExecuteCONNECTSignout()
                {
                    // Logs off through the same control model and also returns true regardless of
                    // the result.
                    this.m_ProductParentFormUIModel.SyrofenParentFormModel.CONNECTClientControlModel.LogOff(this.MessageHandler);
                    return true;
                }

                private bool ExecuteCONNECTProjectOptions()
                {
                    // Uses the UI action factory rather than ActionFactory; the action's Execute
                    // result is dropped and true is returned.
                    m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Framework.Windows.Forms.Support.Actions.UIActionFactory>().GetOpenCONNECTProjectOptionsAction().Execute();
                    return true;
                }

                private bool ExecuteTrackChangesView()
                {
                    // The track changes methods get the graphical action factory from the UI
                    // model's application model and return each action's Execute result.
                    // GetTrackChangesAction is built with true and GetDefaultChangeTrackingAction
                    // with false.
                    return m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Drawing.Control.Support.Actions.GraphicalActionFactory>().GetOpenChangeLogAction().Execute();
                }

                private bool ExecuteTrackChanges()
                {
                    return m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Drawing.Control.Support.Actions.GraphicalActionFactory>().GetTrackChangesAction(true).Execute();
                }

                private bool ExecuteTrackChangesLock()
                {
                    return m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Drawing.Control.Support.Actions.GraphicalActionFactory>().GetOpenTrackChangesPasswordAction().Execute();
                }

                private bool ExecuteTrackChangesOptions()
                {
                    return m_ProductParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.Drawing.Control.Support.Actions.GraphicalActionFactory>().GetDefaultChangeTrackingAction(false).Execute();
                }
                #endregion
            }
        }
    }
}
