// Stand-in for the modelling application itself (Syrofen.WaterProduct.Application and the UI model
// base): the parent-form UI model with its panel proxies, the parent-form model with its event
// channels, the application model and its project manager, and the document-management facade.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Syrofen.Domain;
using Syrofen.Drawing;
using Syrofen.Drawing.Control.Application;
using Syrofen.Drawing.Control.Components;
using Syrofen.Framework.Application;
using Syrofen.Framework.ErrorHandling;
using Syrofen.Framework.Support;
using Syrofen.ProjectWiseFacade;
using Syrofen.Support.Diagnostics;
using Syrofen.Support.Support;
using Syrofen.Support.User;
using Syrofen.Water.Forms.UserControls.Components;
using Syrofen.WaterProduct.Forms;
using Syrofen.WaterProduct.Windows.Forms;

namespace Syrofen.Framework.Windows.Forms.Application
{
    public class SyrofenParentFormUIModelBase
    {
        /// <summary>
        /// The bounds of the current drawing, in drawing units.
        /// </summary>
        public RectangleF DrawingBounds { get; set; }

        public object ExecuteCommand(CommandType commandType, params object[] args)
        {
            CallLog.Write("ExecuteCommand " + commandType, args ?? new object[] { null });
            if (commandType == CommandType.CreateMetaFileFromDrawing)
                CreateMetaFileFromDrawing((GetMetafileFromBoundsCallback)args[0]);
            return CallLog.Result(commandType.ToString());
        }

        private void CreateMetaFileFromDrawing(GetMetafileFromBoundsCallback metafileCallback)
        {
            using (Bitmap page = new Bitmap(400, 300))
            using (Graphics graphics = Graphics.FromImage(page))
            {
                NetworkImage[] images = metafileCallback(DrawingBounds.Left, DrawingBounds.Top, DrawingBounds.Right, DrawingBounds.Bottom, new NullProgressIndicator(), new SizeF(4f, 3f), null, null, graphics);
                CallLog.Write("MetafileImages", images.Select(image => image.FilePath));
            }
        }
    }
}

namespace Syrofen.Framework.ErrorHandling
{
    public class NullProgressIndicator : IProcessInProgressEx
    {
    }
}

namespace Syrofen.WaterProduct.Application
{
    using Syrofen.Framework.Windows.Forms.Application;

    public class WaterProductParentFormUIModel : SyrofenParentFormUIModelBase, IMessageHandler, IGraphicalParentFormUIModel
    {
        public WaterProductParentFormUIModel()
        {
            IdahoParentFormModel = new WaterProductParentFormModel(new WaterProductApplicationModel());
            ScenarioManagerControlModel = new ScenarioManagerControlModel();
            GraphableElementTypeIds = new int[0];
        }

        public IUserInterface ComUserInterface { get; private set; }
        public WaterProductParentFormModel IdahoParentFormModel { get; private set; }
        public ScenarioManagerControlModel ScenarioManagerControlModel { get; private set; }
        public int[] GraphableElementTypeIds { get; set; }

        public IApplicationModel ApplicationModel
        {
            get { return IdahoParentFormModel.IdahoApplicationModel; }
        }

        public GraphicalParentFormModelBase SyrofenParentFormModel
        {
            get { return IdahoParentFormModel; }
        }

        public ScenarioManagerUserControlProxy ScenarioManagerProxy { get; } = new ScenarioManagerUserControlProxy();
        public AlternativeManagerUserControlProxy AlternativeManagerProxy { get; } = new AlternativeManagerUserControlProxy();
        public CalculationOptionsTreeUserControlProxy CalculationOptionsManagerProxy { get; } = new CalculationOptionsTreeUserControlProxy();
        public UserNotificationUserControlProxy UserNotificationProxy { get; } = new UserNotificationUserControlProxy();
        public SelectionSetManagerUserControlProxy SelectionSetProxy { get; } = new SelectionSetManagerUserControlProxy();
        public DrawingNavigatorUserControlProxy NetworkNavigatorProxy { get; } = new DrawingNavigatorUserControlProxy();
        public PropertyGridUserControlProxy PropertyGridProxy { get; } = new PropertyGridUserControlProxy();
        public QueryControlProxy QueriesProxy { get; } = new QueryControlProxy();
        public ElementSymbologyUserControlProxy ElementSymbologyProxy { get; } = new ElementSymbologyUserControlProxy();
        public PrototypeControlProxy PrototypeProxy { get; } = new PrototypeControlProxy();
        public FlexTableManagerUserControlProxy FlexTableProxy { get; } = new FlexTableManagerUserControlProxy();
        public GraphListViewUserControlProxy GraphsProxy { get; } = new GraphListViewUserControlProxy();
        public ProfileUserControlProxy ProfilesProxy { get; } = new ProfileUserControlProxy();
        public ScenarioAnimationUserControlProxy EPSResultsBrowserProxy { get; } = new ScenarioAnimationUserControlProxy();
        public NamedViewControlProxy NamedViewProxy { get; } = new NamedViewControlProxy();
        public ContourProxy ContoursProxy { get; } = new ContourProxy();
        public WorkspaceManagerProxy WorkspaceManagerProxy { get; } = new WorkspaceManagerProxy();
        public QuickGraphViewerDockingControlProxy QuickGraphProxy { get; } = new QuickGraphViewerDockingControlProxy();
        public FireFlowNavigatorProxy FireFlowNavigatorProxy { get; } = new FireFlowNavigatorProxy();
        public FlushingNavigatorProxy FlushingNavigatorProxy { get; } = new FlushingNavigatorProxy();
        public TotalizingFlowMeterProxy TotalizingFlowMeterProxy { get; } = new TotalizingFlowMeterProxy();
        public HydrantFlowCurveProxy HydrantFlowCurveProxy { get; } = new HydrantFlowCurveProxy();
        public SystemHeadCurveProxy SystemHeadCurveProxy { get; } = new SystemHeadCurveProxy();
        public CombinationPumpCurveProxy CombinationPumpCurveProxy { get; } = new CombinationPumpCurveProxy();

        private ProjectManager ProjectManager
        {
            get { return IdahoParentFormModel.IdahoApplicationModel.ProjectManager; }
        }

        public void SetCOMUserInterface(IUserInterface userInterface)
        {
            ComUserInterface = userInterface;
            IdahoParentFormModel.IdahoApplicationModel.UserInterface.ComUserInterface = userInterface;
        }

        public void DoLazyInitialization()
        {
            CallLog.Write("DoLazyInitialization");
        }

        public bool AllowImport()
        {
            return (bool)CallLog.Call("AllowImport");
        }

        public int[] GetGraphableElementTypeIDs()
        {
            return GraphableElementTypeIds;
        }

        public bool NewProject(string path)
        {
            bool created = (bool)CallLog.Call("NewProject", path);
            if (created)
                ProjectManager.Open(path, false);
            return created;
        }

        public void OpenProject(string path)
        {
            CallLog.Write("OpenProject", path);
            ProjectManager.Open(path, false);
        }

        public bool SaveAsProject(string fileName, bool showAnimation)
        {
            bool saved = (bool)CallLog.Call("SaveAsProject", fileName, showAnimation);
            WaterProductProject project = (WaterProductProject)ProjectManager.CurrentProject;
            if (saved && project != null)
            {
                project.FullPath = fileName;
                project.IsUntitled = false;
            }
            return saved;
        }

        public bool OpenFileWithSpecifiedExtension(string path, bool showDialog)
        {
            return (bool)CallLog.Call("OpenFileWithSpecifiedExtension", path, showDialog);
        }

        /// <summary>
        /// Opens a drawing of the classic product: the file holds one featureId,legacyId pair a
        /// line, read into the pipes' legacy-id field. A line without a legacy id leaves that pipe
        /// without one; a file with no lines gives a project without the field.
        /// </summary>
        public IProject OpenWaterGEMSClassicFromAutoCAD(string path, out string presentationSettingsFile)
        {
            CallLog.Write("OpenWaterGEMSClassicFromAutoCAD", path);
            presentationSettingsFile = null;
            if (!File.Exists(path))
                return null;

            presentationSettingsFile = Path.ChangeExtension(path, ".xml");
            WaterProductProject project = ProjectManager.Open(path, false);
            foreach (string line in File.ReadAllLines(path).Where(text => text.Trim().Length > 0))
            {
                string[] ids = line.Split(',');
                object legacyId = ids.Length > 1 && ids[1].Trim().Length > 0 ? (object)int.Parse(ids[1]) : null;
                project.DomainDataSet.FieldManager["HMIGemsID"].SetValue(int.Parse(ids[0]), legacyId);
            }
            return project;
        }

        public void WaterGEMSClassicAutoCADCleanup(string presentationSettingsFile)
        {
            CallLog.Write("WaterGEMSClassicAutoCADCleanup", presentationSettingsFile);
        }

        public void CloseParentFormUIModel()
        {
            CallLog.Write("CloseParentFormUIModel");
        }

        public void ProjectWiseChangeDataSource()
        {
            CallLog.Write("ProjectWiseChangeDataSource");
        }

        public void ProjectWiseSaveAs(string path)
        {
            CallLog.Write("ProjectWiseSaveAs", path);
        }
    }

    public class WaterProductParentFormModel : GraphicalParentFormModelBase
    {
        public WaterProductParentFormModel(WaterProductApplicationModel applicationModel)
        {
            IdahoApplicationModel = applicationModel;
            IdahoEditorModelFactory = new WaterProductEditorModelFactory();
            GlobalUserOptions = new GlobalUserOptions();
            DomainSelectionEventChannel = new DomainSelectionEventChannel();
            ProjectEventChannel = new ProjectEventChannel();
            ScenarioEventChannel = new ScenarioEventChannel();
            ApplicationEventChannel = new ApplicationEventChannel();
            ActiveSelectionEventChannel = new ActiveSelectionEventChannel();
            SearchResultsEventChannel = new SearchResultsEventChannel();
            ShowDockingManagerRequestedEventChannel = new ShowDockingManagerRequestedEventChannel();
        }

        public WaterProductApplicationModel IdahoApplicationModel { get; private set; }
        public WaterProductEditorModelFactory IdahoEditorModelFactory { get; private set; }
        public object GlobalUserOptions { get; private set; }
        public DomainSelectionEventChannel DomainSelectionEventChannel { get; private set; }
        public ProjectEventChannel ProjectEventChannel { get; private set; }
        public ScenarioEventChannel ScenarioEventChannel { get; private set; }
        public ApplicationEventChannel ApplicationEventChannel { get; private set; }
        public ActiveSelectionEventChannel ActiveSelectionEventChannel { get; private set; }
        public SearchResultsEventChannel SearchResultsEventChannel { get; private set; }
        public ShowDockingManagerRequestedEventChannel ShowDockingManagerRequestedEventChannel { get; private set; }

        public override IProject CurrentProject
        {
            get { return IdahoApplicationModel.ProjectManager.CurrentProject; }
            set { IdahoApplicationModel.ProjectManager.CurrentProject = value; }
        }

        public Syrofen.Drawing.Domain.IGraphicalProject CurrentGraphicalProject
        {
            get { return (Syrofen.Drawing.Domain.IGraphicalProject)CurrentProject; }
        }

        public object CurrentUndoManager
        {
            get { return CurrentProject.UndoManager; }
        }

        public object LazyGlobalUserOptions
        {
            get { return GlobalUserOptions; }
        }

        public ApplicationDescriptionBase ApplicationDescription
        {
            get { return IdahoApplicationModel.Description; }
        }

        public void NewUntitledProject(ProjectProperties projectProperties)
        {
            CallLog.Write("NewUntitledProject");
            IdahoApplicationModel.ProjectManager.OpenUntitled();
        }

        public void CloseCurrentProject(ProjectProperties projectProperties)
        {
            CallLog.Write("CloseCurrentProject");
            IProject project = CurrentProject;
            if (project != null)
            {
                project.Close();
                project.Remove();
            }
        }

        public ClientProject ProjectWiseCheckOut(ProjectWiseDocumentSpecification documentSpecification)
        {
            bool checkedOut = (bool)CallLog.Call("ProjectWiseCheckOut", documentSpecification.Specification);
            return checkedOut ? new ClientProject(documentSpecification.Specification) : null;
        }

        public void NotifyStartFileOpenCreate()
        {
            CallLog.Write("NotifyStartFileOpenCreate");
        }

        public void OpenProject(ProjectProperties projectProperties)
        {
            CallLog.Write("ParentFormModel.OpenProject", projectProperties.NominalProjectPath, projectProperties.ProgressIndicator);
            IdahoApplicationModel.ProjectManager.Open(projectProperties.NominalProjectPath, false);
        }

        public void ReloadLayoutController(IProcessInProgressEx progress)
        {
            CallLog.Write("ReloadLayoutController", progress);
        }
    }

    public class WaterProductApplicationModel : IApplicationModel
    {
        public WaterProductApplicationModel()
        {
            ProjectManager = new ProjectManager(this);
            UserInterface = new ApplicationUserInterface();
            LicensedFeatureSet = new LicensedFeatureSet();
            Description = new ApplicationDescriptionBase
            {
                ApplicationName = "Water Product",
                Name = "WaterProduct",
                Label = "Water Product",
                ProjectFileFilter = "Water Product Projects (*.wtg)|*.wtg",
                LeadFileExtension = "wtg",
                HmiProduct = (int)Syrofen.Support.Tests.HmiProductBeta.Water,
            };
        }

        public ProjectManager ProjectManager { get; private set; }
        public ApplicationUserInterface UserInterface { get; private set; }
        public LicensedFeatureSet LicensedFeatureSet { get; private set; }
        public ApplicationDescriptionBase Description { get; private set; }

        public T GetActionFactory<T>() where T : class
        {
            return Activator.CreateInstance<T>();
        }

        public void Stop()
        {
            CallLog.Write("Stop");
        }
    }

    /// <summary>
    /// Opens projects, keeps the open ones and the current one, and forgets a project once it is
    /// closed and removed.
    /// </summary>
    public class ProjectManager
    {
        private readonly List<IProject> projects = new List<IProject>();
        private int untitledCount;

        public ProjectManager(IApplicationModel applicationModel)
        {
            ApplicationModel = applicationModel;
        }

        public IApplicationModel ApplicationModel { get; private set; }
        public IProject CurrentProject { get; set; }

        public int Count
        {
            get { return projects.Count; }
        }

        public IProject FindAlreadyOpen(string path)
        {
            return projects.Find(project => project.IsOpen && string.Equals(project.FullPath, path, StringComparison.OrdinalIgnoreCase));
        }

        public void OpenProject(ProjectProperties projectProperties)
        {
            CallLog.Write("ProjectManager.OpenProject", projectProperties.NominalProjectPath);
            Open(projectProperties.NominalProjectPath, false);
        }

        public WaterProductProject Open(string path, bool isUntitled)
        {
            WaterProductProject project = new WaterProductProject(this, path, isUntitled);
            projects.Add(project);
            CurrentProject = project;
            return project;
        }

        public WaterProductProject OpenUntitled()
        {
            return Open(Path.Combine(Path.GetTempPath(), "Untitled" + ++untitledCount + ".wtg"), true);
        }

        public void Closed(IProject project)
        {
            if (CurrentProject == project)
                CurrentProject = null;
        }

        public void Remove(IProject project)
        {
            projects.Remove(project);
        }
    }

    public class DomainSelectionEventChannel
    {
        public event DomainSelectionChangedHandler SelectionChanged;

        public void NotifySelectionChanged(SelectionSetItemCollection selectionSetItems)
        {
            CallLog.Write("NotifySelectionChanged", selectionSetItems);
            if (SelectionChanged != null)
                SelectionChanged(this, new DomainSelectionChangedEventArgs(selectionSetItems));
        }
    }

    public class ProjectEventChannel
    {
        public event ProjectEventHandler ProjectOpened;
        public event ProjectEventHandler ProjectClosed;
        public event ProjectEventHandler ProjectChanged;
        public event ProjectEventHandler ProjectRenamed;
        public event ProjectEventHandler ProjectDirtyChanged;

        public void NotifyProjectChanged()
        {
            if (ProjectChanged != null)
                ProjectChanged(this, new ProjectEventArgs());
        }
    }

    public class ScenarioEventChannel
    {
        public event ScenarioManagerChangeHandler ScenarioChanged;

        public void NotifyScenarioChanged(ScenarioChangeType scenarioChangeType)
        {
            if (ScenarioChanged != null)
                ScenarioChanged(this, new ScenarioChangedEventArgs(scenarioChangeType));
        }
    }

    public class ApplicationEventChannel
    {
        public event ApplicationChangedHandler ApplicationChanged;

        public void NotifyApplicationChanged(ApplicationChangeType changeType)
        {
            if (ApplicationChanged != null)
                ApplicationChanged(this, new ApplicationChangedArgs(changeType));
        }
    }

    public class ActiveSelectionEventChannel
    {
        public event ActiveSelectionChangedEventHandler ActiveSelectionChanged;

        public void NotifyActiveSelectionChanged(bool ensureVisible)
        {
            if (ActiveSelectionChanged != null)
                ActiveSelectionChanged(this, new ActiveSelectionChangedEventArgs(ensureVisible));
        }
    }

    public class SearchResultsEventChannel
    {
        public event SearchResultsChangedHandler SearchResultsChanged;

        public void NotifySearchResultsChanged(bool ensureVisible)
        {
            if (SearchResultsChanged != null)
                SearchResultsChanged(this, new SearchResultsChangedEventArgs(ensureVisible));
        }
    }

    public class ShowDockingManagerRequestedEventChannel
    {
        public event ShowDockingManagerRequestedHandler ShowDockingManagerRequested;

        public void NotifyShowDockingManagerRequested(DockingManagerType dockingManagerType)
        {
            if (ShowDockingManagerRequested != null)
                ShowDockingManagerRequested(this, new DockingManagerEventArgs(dockingManagerType));
        }
    }
}

namespace Syrofen.WaterProduct.Windows.Forms
{
    public class WaterProductEditorModelFactory
    {
        /// <summary>
        /// The property grid's editor model of an element; an unrecognized element has none.
        /// </summary>
        public object PropertyGridEditorModelFor(DomainElementType elementType, int elementId)
        {
            return elementType == DomainElementType.Unrecognized ? null : new PropertyGridEditorModel((int)elementType, elementId);
        }
    }

    public class PropertyGridEditorModel : Syrofen.Mapping.ElementIdentifier
    {
        public PropertyGridEditorModel(int elementTypeId, int elementId)
            : base(elementTypeId, elementId)
        {
        }
    }
}

namespace Syrofen.ProjectWiseFacade
{
    public class ProjectWiseDocumentSpecification
    {
        public ProjectWiseDocumentSpecification(string specification)
        {
            Specification = specification;
        }

        public string Specification { get; private set; }
    }

    /// <summary>
    /// A document checked out to a local working copy.
    /// </summary>
    public class ClientProject
    {
        public ClientProject(string localPath)
        {
            LocalPath = localPath;
        }

        public string LocalPath { get; private set; }
    }
}

namespace Syrofen.Water.Forms
{
    public class GraphRequestedEventArgs : EventArgs
    {
        public GraphRequestedEventArgs(Hashtable elements)
        {
            Elements = elements;
        }

        public Hashtable Elements { get; private set; }

        public override string ToString()
        {
            return CallLog.Format(Elements);
        }
    }
}

namespace Syrofen.Water.Forms.Support.Components.Curves
{
    public class CurvePlotRequestedEventArgs : EventArgs
    {
        public CurvePlotRequestedEventArgs(int elementId)
        {
            ElementId = elementId;
        }

        public int ElementId { get; private set; }

        public override string ToString()
        {
            return ElementId.ToString();
        }
    }
}

namespace Syrofen.Water.Forms.UserControls
{
    public interface ILabeled
    {
        string Label { get; }
    }
}
