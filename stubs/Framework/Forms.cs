// Stand-in for the application framework's Windows Forms layer (Syrofen.Framework.Windows.Forms*
// and the panel namespaces): the docked panel proxies, each wrapping a real control, the property
// grid, the layer control, the progress and batch-run forms, and the message and dialog helpers,
// which show real Windows Forms boxes over their owner.
using System;
using System.Linq;
using System.Windows.Forms;
using Syrofen.Domain;
using Syrofen.Framework.Application;
using Syrofen.Framework.Windows.Forms.Components;
using Syrofen.Support.Diagnostics;
using Syrofen.Support.User;

namespace Syrofen.Framework.Windows.Forms.Components
{
    public delegate void PropertyEditorModelChangedHandler(object sender, PropertyEditorModelChangedArgs e);

    public class PropertyEditorModelChangedArgs : EventArgs
    {
    }

    public class SyrofenDockingUserControlProxy : IDisposable
    {
        public SyrofenDockingUserControlProxy()
            : this(new UserControl())
        {
        }

        protected SyrofenDockingUserControlProxy(Control wrappedControl)
        {
            WrappedControl = wrappedControl;
        }

        public Control WrappedControl { get; private set; }

        public void OnProxyActivated()
        {
            CallLog.Write("OnProxyActivated", GetType().Name);
        }

        public void Dispose()
        {
            WrappedControl.Dispose();
        }
    }

    public class PropertyGridUserControl : UserControl
    {
        public Syrofen.Framework.Windows.Forms.Grid.Components.PropertyGridControl PropertyGridControl { get; } = new Syrofen.Framework.Windows.Forms.Grid.Components.PropertyGridControl();
    }
}

namespace Syrofen.Framework.Windows.Forms.Grid.Components
{
    public class PropertyGridControl : Control
    {
        public object ElementEditorModel { get; set; }

        public event PropertyEditorModelChangedHandler PropertyEditorModelChanged;

        public override void Refresh()
        {
            CallLog.Write("PropertyGridControl.Refresh");
            base.Refresh();
        }
    }
}

namespace Syrofen.Framework.Windows.Forms.Forms
{
    public static class StoredResponseMessageBox
    {
        public static DialogResult ConvertMessageHandlerResultToDialogResult(MessageHandlerResult result)
        {
            return result == MessageHandlerResult.CommandSucceeded ? DialogResult.Yes : DialogResult.No;
        }

        public static MessageHandlerResult ConvertDialogResultToMessageHandlerResult(DialogResult result)
        {
            return result == DialogResult.Yes ? MessageHandlerResult.CommandSucceeded : MessageHandlerResult.CommandCanceled;
        }
    }

    public class ProgressIndicatorForm : Form, IProcessInProgressEx
    {
        public ProgressIndicatorForm()
        {
        }

        public ProgressIndicatorForm(bool showCancel, object ownerWindow)
        {
        }
    }
}

namespace Syrofen.Framework.Windows.Forms.Library
{
    public static class MessageBoxLibrary
    {
        public static DialogResult ShowStoredResponseMessageBox(PromptKey key, DialogResult defaultResult, IWin32Window owner, string text, string caption)
        {
            MessageBoxDefaultButton defaultButton = defaultResult == DialogResult.No ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1;
            return MessageBox.Show(owner, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton);
        }

        public static void ShowInfo(IWin32Window owner, string text, string caption)
        {
            MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowException(IWin32Window owner, Exception exception, string caption, IWin32Window messageOwner)
        {
            MessageBox.Show(owner ?? messageOwner, exception.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public static class StandardMessagesLibrary
    {
        public static void ShowHiddenDataSetTypesInSourceMessage(DomainDataSetTypeCollection hiddenDataSetTypes, IWin32Window owner, string caption)
        {
            MessageBoxLibrary.ShowInfo(owner, string.Join(Environment.NewLine, hiddenDataSetTypes.Select(type => type.Name)), caption);
        }
    }

    public static class FormLibrary
    {
        public static void ShowDialog(Form form, object owner, bool centerOnOwner)
        {
            if (centerOnOwner)
                form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog(owner as IWin32Window);
        }

        public static void BringToFrontAndFocus(object owner)
        {
            CallLog.Write("BringToFrontAndFocus", owner);
            Form form = Control.FromHandle(((IWin32Window)owner).Handle) as Form;
            if (form != null)
                form.Activate();
        }
    }
}

namespace Syrofen.Framework.Windows.Forms
{
    public enum BatchRunType
    {
        InteractiveAnalysis,
    }

    public class BatchRunEditorFormModel
    {
        public BatchRunEditorFormModel(int scenarioId)
        {
            ScenarioId = scenarioId;
        }

        public int ScenarioId { get; private set; }
    }

    public class BatchRunEditorForm : Form
    {
        public BatchRunEditorForm(BatchRunEditorFormModel model)
        {
            Text = "Batch Run: scenario " + model.ScenarioId;
        }
    }
}

namespace Syrofen.Framework.Windows.Forms.UI
{
    public enum RequestNotification
    {
        UPDATE_COLORED_SCENARIO_CHANGED,
    }
}

namespace Syrofen.Drawing.Control.Components
{
    public class ScenarioManagerTreeView : UserControl { }
    public class AlternativesTreeViewControl : UserControl { }
    public class CalculationOptionsManagerListViewControl : UserControl { }
    public class SelectionSetManagerUserControl : UserControl { }
    public class ElementSymbologyUserControl : UserControl { }
    public class FlexTableManagerUserControl : UserControl { }
    public class ProfileAttributeUserControl : UserControl { }
    public class ScenarioAnimationControl : UserControl { }

    public class ScenarioManagerUserControlProxy : SyrofenDockingUserControlProxy
    {
        public ScenarioManagerUserControlProxy() : base(new ScenarioManagerTreeView()) { }
    }

    public class AlternativeManagerUserControlProxy : SyrofenDockingUserControlProxy
    {
        public AlternativeManagerUserControlProxy() : base(new AlternativesTreeViewControl()) { }
    }

    public class CalculationOptionsTreeUserControlProxy : SyrofenDockingUserControlProxy
    {
        public CalculationOptionsTreeUserControlProxy() : base(new CalculationOptionsManagerListViewControl()) { }
    }

    public class SelectionSetManagerUserControlProxy : SyrofenDockingUserControlProxy
    {
        public SelectionSetManagerUserControlProxy() : base(new SelectionSetManagerUserControl()) { }
    }

    public class DrawingNavigatorUserControlProxy : SyrofenDockingUserControlProxy
    {
        public DrawingNavigatorUserControlProxy() : base(new Syrofen.Mapping.Forms.Components.DrawingNavigatorUserControl()) { }
    }

    public class PropertyGridUserControlProxy : SyrofenDockingUserControlProxy
    {
        public PropertyGridUserControlProxy() : base(new PropertyGridUserControl()) { }
    }

    public class ElementSymbologyUserControlProxy : SyrofenDockingUserControlProxy
    {
        public ElementSymbologyUserControlProxy() : base(new ElementSymbologyUserControl()) { }
    }

    public class FlexTableManagerUserControlProxy : SyrofenDockingUserControlProxy
    {
        public FlexTableManagerUserControlProxy() : base(new FlexTableManagerUserControl()) { }
    }

    public class ProfileUserControlProxy : SyrofenDockingUserControlProxy
    {
        public ProfileUserControlProxy() : base(new ProfileAttributeUserControl()) { }
    }

    public class ScenarioAnimationUserControlProxy : SyrofenDockingUserControlProxy
    {
        public ScenarioAnimationUserControlProxy() : base(new ScenarioAnimationControl()) { }
    }

    public class NamedViewControlProxy : SyrofenDockingUserControlProxy
    {
        public NamedViewControlProxy() : base(new Syrofen.Mapping.Windows.Forms.NamedViewControl()) { }
    }

    public class UserNotificationUserControlProxy : SyrofenDockingUserControlProxy { }
    public class QueryControlProxy : SyrofenDockingUserControlProxy { }
    public class PrototypeControlProxy : SyrofenDockingUserControlProxy { }
    public class GraphListViewUserControlProxy : SyrofenDockingUserControlProxy { }
    public class ContourProxy : SyrofenDockingUserControlProxy { }
    public class WorkspaceManagerProxy : SyrofenDockingUserControlProxy { }
    public class QuickGraphViewerDockingControlProxy : SyrofenDockingUserControlProxy { }

    public class LayerFormModel
    {
        public object LayerDefinitionEditorModel { get; set; }
    }

    public class LayerControl : UserControl
    {
        public LayerFormModel FormModel { get; } = new LayerFormModel();

        public event Syrofen.Drawing.LayerEventHandler LayerDefinitionVisibilityChanged;
        public event Syrofen.Drawing.LayerEventHandler LayerDefinitionSymbolChanged;
        public event Syrofen.Drawing.LayerEventHandler LayerDefinitionSymbolStyleChanged;
        public event Syrofen.Drawing.LayerEventHandler LayerDefinitionSymbolSizeChanged;
        public event Syrofen.Drawing.LayerEventHandler LayerDefinitionShiftedUp;
        public event Syrofen.Drawing.LayerEventHandler LayerDefinitionShiftedDown;
        public event Syrofen.Drawing.LayerEventHandler LayerDefinitionSelected;

        /// <summary>
        /// Selects the layer definition that the editor model edits.
        /// </summary>
        public void SelectLayerDefinition(object layerDefinitionEditorModel)
        {
            FormModel.LayerDefinitionEditorModel = layerDefinitionEditorModel;
            if (LayerDefinitionSelected != null)
                LayerDefinitionSelected(this, new Syrofen.Drawing.LayerEventArgs());
        }
    }
}

namespace Syrofen.Mapping.Windows.Forms
{
    public class NamedViewControl : UserControl { }
}

namespace Syrofen.Mapping.Forms.Components
{
    public class DrawingNavigatorUserControl : UserControl { }
}

namespace Syrofen.WaterProduct.Components.Scenarios
{
    public class FireFlowNavigatorDockingControl : UserControl { }
    public class FlushingEventNavigatorDockingControl : UserControl { }
}

namespace Syrofen.WaterProduct.Forms
{
    public class FireFlowNavigatorProxy : SyrofenDockingUserControlProxy
    {
        public FireFlowNavigatorProxy() : base(new Syrofen.WaterProduct.Components.Scenarios.FireFlowNavigatorDockingControl()) { }
    }

    public class FlushingNavigatorProxy : SyrofenDockingUserControlProxy
    {
        public FlushingNavigatorProxy() : base(new Syrofen.WaterProduct.Components.Scenarios.FlushingEventNavigatorDockingControl()) { }
    }
}

namespace Syrofen.Water.Forms.UserControls.Components
{
    public class TotalizingFlowMeterProxy : SyrofenDockingUserControlProxy { }
    public class HydrantFlowCurveProxy : SyrofenDockingUserControlProxy { }
    public class SystemHeadCurveProxy : SyrofenDockingUserControlProxy { }
    public class CombinationPumpCurveProxy : SyrofenDockingUserControlProxy { }
}

namespace Syrofen.WaterProduct.Forms.Application
{
    public class WinFormMessageHandler : IMessageQuestionHandler
    {
    }
}
