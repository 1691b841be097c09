// Stand-in for the application framework's application layer (Syrofen.Framework.Application and
// Syrofen.Framework): the application model contract, projects and their properties, the product
// description, user options and the application and project events.
using System;
using System.Windows.Forms;
using Syrofen.Domain;
using Syrofen.ProjectWiseFacade;
using Syrofen.Support.Diagnostics;
using Syrofen.Support.Support;
using Syrofen.Support.User;

namespace Syrofen.Framework.Application
{
    public interface IApplicationModel
    {
        T GetActionFactory<T>() where T : class;
        LicensedFeatureSet LicensedFeatureSet { get; }
        ApplicationUserInterface UserInterface { get; }
        ApplicationDescriptionBase Description { get; }
    }

    public interface IUserInterface
    {
        object OwnerWindow { get; }
    }

    public interface IApplicationContext
    {
    }

    public interface IProject
    {
        string LeadFileExtension { get; }
        string FullPath { get; }
        bool IsOpen { get; }
        bool IsUntitled { get; set; }
        UserNotificationManager UserNotificationManager { get; }
        UndoManager UndoManager { get; }
        void Close();
        void Remove();
    }

    public interface IDomainProject : IProject
    {
        ScenarioManager ScenarioManager { get; }
        IDomainDataSet DomainDataSet { get; }
    }

    public interface IGraphicalGlobalUserOptions
    {
        bool AutoRefresh { get; set; }
        DrawingColor InactiveTopologyLineColor { get; }
        bool DisplayInactiveTopology { get; }
    }

    public class GlobalUserOptions : IGraphicalGlobalUserOptions
    {
        public bool AutoRefresh { get; set; }
        public DrawingColor InactiveTopologyLineColor { get; set; }
        public bool DisplayInactiveTopology { get; set; }
    }

    public class ProjectProperties
    {
        public static ProjectProperties Default
        {
            get { return new ProjectProperties(); }
        }

        public static ProjectProperties DefaultClientProject(ClientProject clientProject)
        {
            return new ProjectProperties { NominalProjectPath = clientProject.LocalPath };
        }

        public string NominalProjectPath { get; set; }
        public IMessageQuestionHandler MessageQuestionHandler { get; set; }
        public IProcessInProgressEx ProgressIndicator { get; set; }
    }

    public class DomainProjectBase
    {
        public int SelectedElementId { get; set; }
        public int SelectedElementTypeId { get; set; }
    }

    public class ApplicationDescriptionBase
    {
        public string ApplicationName { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public string ProjectFileFilter { get; set; }
        public string LeadFileExtension { get; set; }
        public int HmiProduct { get; set; }
    }

    /// <summary>
    /// The application's side of the host: its owner window is the COM user interface's.
    /// </summary>
    public class ApplicationUserInterface
    {
        public IUserInterface ComUserInterface { get; set; }

        public IWin32Window OwnerWindow
        {
            get { return ComUserInterface == null ? null : (IWin32Window)ComUserInterface.OwnerWindow; }
        }
    }

    public class LicensedFeatureSet
    {
        public void FeatureTrackingMark(FeatureTrackingGUIDs feature)
        {
            CallLog.Write("FeatureTrackingMark", feature);
        }
    }

    public class ScenarioManager
    {
        public int ActiveScenarioID { get; set; } = 1;
    }

    public class UserNotificationManager
    {
        public int Count { get; set; }
    }

    public class UndoManager
    {
        protected int undoSteps;
        protected int redoSteps;

        public void Reset()
        {
            CallLog.Write("UndoManager.Reset");
            undoSteps = 0;
            redoSteps = 0;
        }
    }

    public delegate void ProjectEventHandler(object sender, ProjectEventArgs e);

    public class ProjectEventArgs : EventArgs
    {
    }

    public delegate void ApplicationChangedHandler(object sender, ApplicationChangedArgs e);

    public class ApplicationChangedArgs : EventArgs
    {
        public ApplicationChangedArgs(ApplicationChangeType changeType)
        {
            ChangeType = changeType;
        }

        public ApplicationChangeType ChangeType { get; private set; }
    }

    public enum ApplicationChangeType
    {
        NewCompleted,
        AnimationCreated,
        AnimationRemoved,
        OpenedCompleted,
        Saved,
        ConduitClientOpenCompleted,
        ConduitClientClosed,
        ConduitClientClosedCompleted,
    }
}

namespace Syrofen.Framework
{
    public class HmiStartUpException : Exception
    {
        public HmiStartUpException(string message, string titleMessage)
            : base(message)
        {
            TitleMessage = titleMessage;
        }

        public string TitleMessage { get; private set; }
    }
}
