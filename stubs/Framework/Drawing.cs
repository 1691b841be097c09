// Stand-in for the application framework's drawing layer (Syrofen.Drawing*, Syrofen.Mapping*):
// the layout controller and its domain manager, the CAD drawing it keeps, the undo manager, the
// metafile callback and the element identifiers.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Syrofen.Drawing.Control.Support;
using Syrofen.Drawing.Domain;
using Syrofen.Framework.Application;
using Syrofen.Framework.Windows.Forms;
using Syrofen.Support.Diagnostics;
using Syrofen.Support.Support;
using Syrofen.Support.User;

namespace Syrofen.Drawing
{
    public delegate void LayerEventHandler(object sender, LayerEventArgs e);

    public class LayerEventArgs : EventArgs
    {
    }

    public delegate NetworkImage[] GetMetafileFromBoundsCallback(double lowerLeft, double lowerBottom, double upperRight, double upperTop, IProcessInProgressEx processInProgress, params object[] args);

    public class NetworkImage
    {
        public NetworkImage(Metafile image, string filePath, bool isTemporary)
        {
            Image = image;
            FilePath = filePath;
        }

        public Metafile Image { get; private set; }
        public string FilePath { get; private set; }
    }

    /// <summary>
    /// Counts the steps: Mark adds one that can be undone, Undo moves one to redo, Redo moves it
    /// back and Back drops the last one.
    /// </summary>
    public class GraphicalUndoManager : UndoManager
    {
        public bool CanUndo()
        {
            return undoSteps > 0;
        }

        public bool CanRedo()
        {
            return redoSteps > 0;
        }

        public void Mark()
        {
            CallLog.Write("UndoManager.Mark");
            undoSteps++;
        }

        public void Undo()
        {
            CallLog.Write("UndoManager.Undo");
            undoSteps--;
            redoSteps++;
        }

        public void Redo()
        {
            CallLog.Write("UndoManager.Redo");
            redoSteps--;
            undoSteps++;
        }

        public void Back()
        {
            CallLog.Write("UndoManager.Back");
            if (undoSteps > 0)
                undoSteps--;
        }

        /// <summary>
        /// Keeps the changes made since the mark; they stay one undoable step.
        /// </summary>
        public void Commit()
        {
            CallLog.Write("UndoManager.Commit");
        }
    }
}

namespace Syrofen.Drawing.Control.Application
{
    public interface IGraphicalParentFormUIModel
    {
        ScenarioManagerControlModel ScenarioManagerControlModel { get; }
        bool AllowImport();
        int[] GetGraphableElementTypeIDs();
    }

    public abstract class GraphicalParentFormModelBase
    {
        protected GraphicalParentFormModelBase()
        {
            LayoutController = new LayoutController(this);
            CONNECTClientControlModel = new CONNECTClientControlModel();
        }

        public abstract IProject CurrentProject { get; set; }
        public LayoutController LayoutController { get; private set; }
        public CONNECTClientControlModel CONNECTClientControlModel { get; private set; }
    }

    public class LayoutController
    {
        public LayoutController(GraphicalParentFormModelBase parentFormModel)
        {
            DomainManager = new DomainManager(parentFormModel);
            AutoCADDrawing = new AutoCADDrawing();
        }

        public DomainManager DomainManager { get; private set; }
        public AutoCADDrawing AutoCADDrawing { get; private set; }

        public void SynchronizeWithDatabase(IGraphicalProject project, IProcessInProgressEx progress, uint flags = 0)
        {
            CallLog.Write("SynchronizeWithDatabase", project, progress, flags);
        }

        public void UpdateAllConnectionDecorations(int[] scenarioIds)
        {
            CallLog.Write("UpdateAllConnectionDecorations", scenarioIds);
        }
    }

    public class DomainManager : ISelectionSetInteraction
    {
        private readonly GraphicalParentFormModelBase parentFormModel;

        public DomainManager(GraphicalParentFormModelBase parentFormModel)
        {
            this.parentFormModel = parentFormModel;
        }

        public IProject CurrentProject
        {
            get { return parentFormModel.CurrentProject; }
        }

        public void ReverseStartStopNodes(Syrofen.Mapping.ElementIdentifier element, Syrofen.Mapping.ElementIdentifier newStart, Syrofen.Mapping.ElementIdentifier newStop, Syrofen.Drawing.Control.Domain.Graphics.ILabeledElementDomainProject project)
        {
            CallLog.Write("ReverseStartStopNodes", element, newStart, newStop, project);
        }

        public void AddToDomainSelectionSet(HmIDCollection ids, IProject project)
        {
            CallLog.Write("AddToDomainSelectionSet", ids, project);
        }

        public void RemoveFromDomainSelectionSet(HmIDCollection ids, IProject project)
        {
            CallLog.Write("RemoveFromDomainSelectionSet", ids, project);
        }
    }

    public class AutoCADDrawing
    {
        public int Version { get; set; }
    }

    public class CONNECTClientControlModel
    {
        public void ShowLoginWindow(IMessageHandler messageHandler, IntPtr ownerHandle)
        {
            CallLog.Write("ShowLoginWindow", messageHandler, ownerHandle);
        }

        public void LogOff(IMessageHandler messageHandler)
        {
            CallLog.Write("LogOff", messageHandler);
        }
    }

    public class ScenarioManagerControlModel
    {
        public BatchRunEditorFormModel NewBatchRunFormModel(BatchRunType batchRunType, int scenarioId)
        {
            CallLog.Write("NewBatchRunFormModel", batchRunType, scenarioId);
            return new BatchRunEditorFormModel(scenarioId);
        }
    }
}

namespace Syrofen.Drawing.Control
{
    public class CreatePrototypeEventArgs : Syrofen.Mapping.ElementIdentifier
    {
        public CreatePrototypeEventArgs(int elementTypeId, int elementId)
            : base(elementTypeId, elementId)
        {
        }
    }
}

namespace Syrofen.Drawing.Control.Domain.Graphics
{
    public interface ILabeledElementDomainProject
    {
    }
}

namespace Syrofen.Drawing.Control.Support
{
    public interface ISelectionSetInteraction
    {
        void AddToDomainSelectionSet(HmIDCollection ids, IProject project);
        void RemoveFromDomainSelectionSet(HmIDCollection ids, IProject project);
    }
}

namespace Syrofen.Mapping
{
    public class ElementIdentifier
    {
        public ElementIdentifier(int elementTypeId, int elementId)
        {
            ElementTypeId = elementTypeId;
            ElementId = elementId;
        }

        public int ElementTypeId { get; private set; }
        public int ElementId { get; private set; }

        public override string ToString()
        {
            return ElementTypeId + "," + ElementId;
        }
    }
}
