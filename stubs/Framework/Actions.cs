// Stand-in for the application framework's action factories (Syrofen.*.Support.Actions): each
// action logs its name and arguments when it is executed, and returns the result set for it.
using System;
using Syrofen.Drawing;
using Syrofen.Framework.Application;
using Syrofen.Framework.Support;
using Syrofen.Support.Diagnostics;
using Syrofen.Support.User;

namespace Syrofen.Framework.Support.Actions
{
    public class ExecutableAction
    {
        private readonly string name;
        private readonly object[] args;

        public ExecutableAction(string name, params object[] args)
        {
            this.name = name;
            this.args = args;
        }

        public bool Execute()
        {
            return (bool)CallLog.Call(name, args);
        }
    }

    public class ActionFactory
    {
        public ExecutableAction GetShowDockingManagerAction(FeatureTrackingGUIDs feature, DockingManagerType dockingManagerType)
        {
            return new ExecutableAction("ShowDockingManagerAction", feature, dockingManagerType);
        }

        public ExecutableAction GetAssociateProjectAction(bool showDialog, IntPtr ownerHandle, IMessageHandler messageHandler)
        {
            return new ExecutableAction("AssociateProjectAction", showDialog, ownerHandle, messageHandler);
        }

        public ExecutableAction GetDisassociateProjectAction()
        {
            return new ExecutableAction("DisassociateProjectAction");
        }

        public ExecutableAction GetOpenPersonalPortalAction(IMessageHandler messageHandler)
        {
            return new ExecutableAction("OpenPersonalPortalAction", messageHandler);
        }

        public ExecutableAction GetOpenProjectPortalAction(IMessageHandler messageHandler)
        {
            return new ExecutableAction("OpenProjectPortalAction", messageHandler);
        }
    }
}

namespace Syrofen.Framework.Windows.Forms.Support.Actions
{
    using Syrofen.Framework.Support.Actions;

    public class UIActionFactory
    {
        public ExecutableAction GetOpenCONNECTProjectOptionsAction()
        {
            return new ExecutableAction("OpenCONNECTProjectOptionsAction");
        }
    }
}

namespace Syrofen.Drawing.Control.Support.Actions
{
    using Syrofen.Framework.Support.Actions;

    public class GraphicalActionFactory
    {
        public ExecutableAction GetRefreshAnnotationAction()
        {
            return new ExecutableAction("RefreshAnnotationAction");
        }

        public ExecutableAction GetSynchronizeDrawingAction(IProcessInProgressEx progress)
        {
            return new ExecutableAction("SynchronizeDrawingAction", progress);
        }

        public ExecutableAction GetSavePackageFileAction(string fileName)
        {
            return new ExecutableAction("SavePackageFileAction", fileName);
        }

        public ExecutableAction GetCustomerTableAction()
        {
            return new ExecutableAction("CustomerTableAction");
        }

        public ExecutableAction GetModelBuilderAction()
        {
            return new ExecutableAction("ModelBuilderAction");
        }

        public ExecutableAction GetXMLGeneratedReportAction(GetMetafileFromBoundsCallback metafileCallback, int[] graphableElementTypeIds)
        {
            return new ExecutableAction("XMLGeneratedReportAction", metafileCallback, graphableElementTypeIds);
        }

        public ExecutableAction GetOpenChangeLogAction()
        {
            return new ExecutableAction("OpenChangeLogAction");
        }

        public ExecutableAction GetImportPresentationSettingsAction(string fileName, bool showDialog)
        {
            return new ExecutableAction("ImportPresentationSettingsAction", fileName, showDialog);
        }

        public ExecutableAction GetOpenGISIDFlexTableForm()
        {
            return new ExecutableAction("OpenGISIDFlexTableForm");
        }

        public ExecutableAction GetOpenDeletedGISIDFlexTableForm()
        {
            return new ExecutableAction("OpenDeletedGISIDFlexTableForm");
        }

        public ExecutableAction GetTrackChangesAction(bool trackChanges)
        {
            return new ExecutableAction("TrackChangesAction", trackChanges);
        }

        public ExecutableAction GetOpenTrackChangesPasswordAction()
        {
            return new ExecutableAction("OpenTrackChangesPasswordAction");
        }

        public ExecutableAction GetDefaultChangeTrackingAction(bool trackChanges)
        {
            return new ExecutableAction("DefaultChangeTrackingAction", trackChanges);
        }
    }
}

namespace Syrofen.Water.Forms.Support.Actions
{
    using Syrofen.Framework.Support.Actions;

    public class WaterActionFactory
    {
        public ExecutableAction GetOpenPerformanceStudyAction(int elementId)
        {
            return new ExecutableAction("OpenPerformanceStudyAction", elementId);
        }

        public ExecutableAction GetOpenScenarioEnergyCostAction()
        {
            return new ExecutableAction("OpenScenarioEnergyCostAction");
        }
    }
}

namespace Syrofen.WaterProduct.Support.Actions
{
    using Syrofen.Framework.Support.Actions;

    public class WaterProductActionFactory
    {
        public ExecutableAction GetEditFireFlowConstraintsAction(object element, bool showDialog)
        {
            return new ExecutableAction("EditFireFlowConstraintsAction", element, showDialog);
        }
    }
}
