/*
 * Connects the AutoCAD-hosted application manager to its docking panels, property grid, file
 * dialogs and the domain, scenario, application and project event channels. Docking proxies are
 * held as fields and cast to SyrofenDockingUserControlProxy, either to activate them or to expose
 * their wrapped controls as typed properties. Selection runs from ElementSelected through
 * SelectElement, which fills the property grid, records the element on the current project and
 * publishes it on the domain selection channel, with a flag that stops the published change from
 * re-entering SelectElement. Most handlers forward to FrameworkUIEvents only when it is set.
 * CreateMetafileFromBounds crops an exported metafile to a geographic box and redraws it at the
 * user's page size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime;
using System.IO;
using COMClient;

using Syrofen.Support.Library;
using Syrofen.Support.User;
using Syrofen.Support.Support;
using Syrofen.Support.Tests;
using Syrofen.Support.Diagnostics;

using Syrofen.Framework.Support;
using Syrofen.Framework.Windows.Forms;
using Syrofen.Framework.Windows.Forms.Forms;
using Syrofen.Framework.Windows.Forms.Library;
using Syrofen.Framework.Windows.Forms.Components;
using Syrofen.Framework.Windows.Forms.Application;
using Syrofen.Framework.Windows.Forms.Grid.Components;

using Syrofen.Mapping.Windows.Forms;
using Syrofen.Mapping.Forms.Components;

using Syrofen.WaterProduct.Application;
using Syrofen.WaterProduct.Windows.Forms;

using Syrofen.Framework.Application;

using Syrofen.Domain;
using Syrofen.Drawing.Domain;
using Syrofen.Drawing;
using Syrofen.Drawing.Control.Components;
using Syrofen.Drawing.Control.Application;
using Syrofen.Drawing.Options;

namespace Syrofen.Idaho.AutoCAD
{
    public partial class ApplicationManager : IWin32Window, IUserInterface, IDisposable, IStoredResponseMessageQuestionHandler, IMessageQuestionHandler, IMessageHandler
    {
        /// <summary>
        /// The mapping from enum member to field does not always follow the names: AnimationControl
        /// uses scenarioanimationsmanagerProxy, WorkspaceManager uses customizationControlProxy and
        /// Properties uses propertygridProxy.
        /// </summary>
        public void ActivateUserControlProxy(int proxyIndex)
        {
            // BackgroundLayers, AerialView and PondMaker to RssFeeds are known and deliberately do
            // nothing, and unknown indices also return quietly. Each proxy is cast directly, so a
            // proxy of another type throws InvalidCastException.
            switch ((UserControlProxy)proxyIndex)
            {
                default: 
                    return;
                case UserControlProxy.Scenario: 
                    ((SyrofenDockingUserControlProxy)this.scenariomanagerProxy).OnProxyActivated();
                    return;
                case UserControlProxy.Alternative: 
                    ((SyrofenDockingUserControlProxy)this.alternativemanagerProxy).OnProxyActivated();
                    return;
                case UserControlProxy.CalculationOptions: 
                    ((SyrofenDockingUserControlProxy)this.calculationoptionsmanagerProxy).OnProxyActivated();
                    return;
                case UserControlProxy.AnimationControl: 
                    ((SyrofenDockingUserControlProxy)this.scenarioanimationsmanagerProxy).OnProxyActivated();
                    return;
                case UserControlProxy.FireFlowNavigator: 
                    ((SyrofenDockingUserControlProxy)this.fireFlowControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.FlushingNavigator: 
                    ((SyrofenDockingUserControlProxy)this.flushingControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.ElementSymbology: 
                    ((SyrofenDockingUserControlProxy)this.elementThemeUserControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.FlexTables: 
                    ((SyrofenDockingUserControlProxy)this.flexTableManagerUserControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.Graphs: 
                    ((SyrofenDockingUserControlProxy)this.graphListViewUserControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.QuickGraph: 
                    ((SyrofenDockingUserControlProxy)this.quickGraphViewUserControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.Profiles: 
                    ((SyrofenDockingUserControlProxy)this.profilemanagerProxy).OnProxyActivated();
                    return;
                case UserControlProxy.Contour: 
                    ((SyrofenDockingUserControlProxy)this.contourUserControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.UserNotifications: 
                    ((SyrofenDockingUserControlProxy)this.userNotificationListViewControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.DrawingNavigator: 
                    ((SyrofenDockingUserControlProxy)this.drawingNavigatorUserControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.SelectionSets: 
                    ((SyrofenDockingUserControlProxy)this.selectionsetmanagerProxy).OnProxyActivated();
                    return;
                case UserControlProxy.Queries: 
                    ((SyrofenDockingUserControlProxy)this.queryManagerViewUserControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.Prototypes: 
                    ((SyrofenDockingUserControlProxy)this.prototypesManagerViewUserControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.NamedViews: 
                    ((SyrofenDockingUserControlProxy)this.namedViewControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.TotalizingFlowMeter: 
                    ((SyrofenDockingUserControlProxy)this.flowMeterUserControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.HydrantFlowCurve: 
                    ((SyrofenDockingUserControlProxy)this.hydrantFlowUserControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.SystemHeadCurve: 
                    ((SyrofenDockingUserControlProxy)this.systemHeadUserControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.WorkspaceManager: 
                    ((SyrofenDockingUserControlProxy)this.customizationControlProxy).OnProxyActivated();
                    return;
                case UserControlProxy.Properties: 
                    ((SyrofenDockingUserControlProxy)this.propertygridProxy).OnProxyActivated();
                    return;
                case UserControlProxy.BackgroundLayers: 
                case UserControlProxy.AerialView: 
                case UserControlProxy.PondMaker: 
                case UserControlProxy.ToolTipCustomization: 
                case UserControlProxy.ViewAssociations: 
                case UserControlProxy.CombinationPumpCurve: 
                case UserControlProxy.ComputeCenter: 
                case UserControlProxy.RssFeeds: 
                    return;
            }
        }


        /// <summary>
        /// Passes the scenario ids unchanged to the parent form model's layout controller, with no
        /// filtering here.
        /// </summary>
        public void ProductLayoutController_UpdateAllConnectionDecorations(int[] scenarioIds)
        {
            ProductParentFormModel.LayoutController.UpdateAllConnectionDecorations(scenarioIds);
        }



        /// <summary>
        /// The chosen path is not returned but stored in inputFileName, so callers read that
        /// property after a true result. True means the user pressed OK. Any other result clears
        /// inputFileName to an empty string and returns false. An inputType other than 1013 or 1014
        /// still shows the dialog, with only the existence checks set and no extension, filter or
        /// title.
        /// </summary>
        public bool getValidFileName(long inputType)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            // With both checks on, the dialog accepts only an existing file in an existing folder,
            // so a true result always names a file that existed when it was chosen.
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;

            switch (inputType)
            {
                case 1013:
                    // Show dialog for database import problem
                    dlg.DefaultExt = DomainApplicationModel.GetCurrentDatabaseFileExtension();
                    // The filter resource key depends on the data source connection type: SQLite
                    // gets its own key, and every other type shares the general one.
                    dlg.Filter = GetText(DomainApplicationModel.GetDataSourceConnectionType() == ConnectionType.SQLite ? "WTRGDatabaseFilesSQLite" : "WTRGDatabaseFiles");
                    dlg.Title = GetText("SelectDatabaseFiletoImport");
                    break;
                case 1014:
                    // Show dialog for main file          
                    dlg.DefaultExt = ProductParentFormModel.ApplicationDescription.LeadFileExtension;
                    // The format puts the same extension filter in both halves. For example, a
                    // description "Project Files" and an extension filter "*.abc" give "Project
                    // Files (*.abc)|*.abc": the part before the bar is shown to the user and the
                    // part after it is the pattern. The description text is looked up with the
                    // application name as an argument.
                    dlg.Filter = string.Format("{0} ({1})|{1}", TextManager.Current["DatabaseFileFilter", ((ApplicationDescriptionBase)ProductParentFormModel.ApplicationDescription).ApplicationName], DomainApplicationModel.GetDatabaseFileExtensionsFilter());
                    break;
            }
            dlg.ShowReadOnly = false;

            if (dlg.ShowDialog(ProductApplicationModel.UserInterface.OwnerWindow) == DialogResult.OK)
            {
                // The file name is read before Dispose, because it comes from the dialog instance.
                inputFileName = dlg.FileName;
                dlg.Dispose();
                return true;   // OK
            }
            else
            {
                inputFileName = String.Empty;
                dlg.Dispose();
                return false;   // Cancel
            }
        }


        /// <summary>
        /// Returns true only when the product recorded as the last one to save the current project
        /// matches the running product's name (CompareTo returning 0). On a mismatch it warns the
        /// user and then resynchronizes the layout with the database before returning false.
        /// </summary>
        public bool CheckAndShowLastProductSavedMessage()
        {
            bool result = false;

            string lastProductSaved = GetLastProductSaved((IGraphicalProject)ProductParentFormModel.CurrentProject);
            string currentProduct = ((HmiProductBeta)ProductApplicationModel.ProjectManager.ApplicationModel.Description.HmiProduct).ToString();

            result = (lastProductSaved.CompareTo(currentProduct) == 0);

            if (!result)
            {
                // The inner resource key is chosen from the stored value: an empty value uses
                // "OtherOrOlderProductWarning", and any other value has "Product" appended, so a
                // stored "Alpha" looks up "AlphaProduct". That text is then placed into the
                // "OtherProductWarning" message.
                MessageBox.Show(TextManager.Current["OtherProductWarning", TextManager.Current[string.IsNullOrEmpty(lastProductSaved) ? "OtherOrOlderProductWarning" : lastProductSaved + "Product"]], TextManager.Current["OtherProductTitle"], MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // Resynchronization runs only after the modal warning box has closed, with a
                // progress form owned by the UI owner window.
                this.ProductParentFormModel.LayoutController.SynchronizeWithDatabase((IGraphicalProject)this.ProductParentFormModel.CurrentProject, new ProgressIndicatorForm(false, this.ProductApplicationModel.UserInterface.OwnerWindow), 0U);
            }

            return result;
        }


        /// <summary>
        /// Both flags start false. InitializeProperties is the only method shown here that writes
        /// them.
        /// </summary>
        private void InitializeProperties()
        {
            ScenarioLoaded = false;
            Initialized = false;
        }


        #region COM accessors

        private bool ScenarioLoaded
        {
            get { return scenarioloaded; }
            set { scenarioloaded = value; }
        }

        private bool Initialized
        {
            get { return initialized; }
            set { initialized = value; }
        }

        /// <summary>
        /// Returns null while the property grid proxy has no wrapped control yet. SelectElement
        /// depends on this null to decide whether the grid can be cleared.
        /// </summary>
        protected PropertyGridControl PropertyGridControl
        {
            get { return ((((SyrofenDockingUserControlProxy)propertygridProxy).WrappedControl != null) ?
                ((((SyrofenDockingUserControlProxy)propertygridProxy).WrappedControl as PropertyGridUserControl).PropertyGridControl) : null); }
        }

        /// <summary>
        /// Exposes the same rectangularBoundArgs instance that CreateMetafileFromBounds fills
        /// before raising GetBoundsForMetaFileBoundsChange. The method reads the values back after
        /// that notification, so any changes made to them in between are the ones it uses.
        /// </summary>
        public RectangularBoundArgs RectangularBoundArgs
        {
            get { return rectangularBoundArgs; }
        }

        /// <summary>
        /// Return an IMessageHandler class
        /// </summary>
        private IMessageHandler MessageHandler
        {
            // The parent form UI model serves as the message handler, so messages and questions go
            // through that model. Until ProductParentFormUIModel is set, this returns null.
            get { return m_ProductParentFormUIModel; }
        }

        private IApplicationModel ApplicationModel
        {
            get { return m_ProductParentFormUIModel.ApplicationModel; }
        }

        /// <summary>
        /// Like the other wrapped-control accessors below, this casts directly: it yields null when
        /// no control is wrapped yet and throws InvalidCastException when the wrapped control has
        /// another type.
        /// </summary>
        public AlternativesTreeViewControl AlternativeTreeControl
        {
            get { return (AlternativesTreeViewControl)((SyrofenDockingUserControlProxy)alternativemanagerProxy).WrappedControl; }
        }

        public CalculationOptionsManagerListViewControl CalculationOptionsControl
        {
            get { return (CalculationOptionsManagerListViewControl)((SyrofenDockingUserControlProxy)calculationoptionsmanagerProxy).WrappedControl; }
        }

        public LayerControl LayerControl
        {
            get { return layerControlLayers; }
        }

        /// <summary>
        /// Unlike PropertyGridControl, this casts directly, so a wrapped control of another type
        /// throws instead of being treated as missing.
        /// </summary>
        public PropertyGridUserControl PropertyGridUserControl
        {
            get { return (PropertyGridUserControl)((SyrofenDockingUserControlProxy)propertygridProxy).WrappedControl; }
        }

        public ScenarioManagerTreeView ScenarioTreeControl
        {
            get { return (ScenarioManagerTreeView)((SyrofenDockingUserControlProxy)scenariomanagerProxy).WrappedControl; }
        }

        public ProfileAttributeUserControl ProfileControl
        {
            get { return ((ProfileAttributeUserControl)((SyrofenDockingUserControlProxy)profilemanagerProxy).WrappedControl); }
        }

        public ElementSymbologyUserControl ElementThemeControl
        {
            get { return (ElementSymbologyUserControl)((SyrofenDockingUserControlProxy)elementThemeUserControlProxy).WrappedControl; }
        }

        public FlexTableManagerUserControl FlexTableControl
        {
            get 
            {
                return ((FlexTableManagerUserControl)((SyrofenDockingUserControlProxy)flexTableManagerUserControlProxy).WrappedControl);
            }
        }

        public ScenarioAnimationControl AnimationControl
        {
            get { return (ScenarioAnimationControl)((SyrofenDockingUserControlProxy)scenarioanimationsmanagerProxy).WrappedControl; }
        }

        public Syrofen.WaterProduct.Components.Scenarios.FireFlowNavigatorDockingControl FireFlowControl
        {
            get { return (Syrofen.WaterProduct.Components.Scenarios.FireFlowNavigatorDockingControl)((SyrofenDockingUserControlProxy)fireFlowControlProxy).WrappedControl; }
        }

        /// <summary>
        /// Resolved on every access through m_ProductParentFormUIModel, and ProductApplicationModel
        /// goes one step further. Both therefore need ProductParentFormUIModel to be set before
        /// use.
        /// </summary>
        public WaterProductParentFormModel ProductParentFormModel
        {
            get { return m_ProductParentFormUIModel.IdahoParentFormModel; }
        }

        public WaterProductApplicationModel ProductApplicationModel
        {
            get { return ProductParentFormModel.IdahoApplicationModel; }
        }

        public Syrofen.WaterProduct.Components.Scenarios.FlushingEventNavigatorDockingControl FlushingControl
        {
            get { return (Syrofen.WaterProduct.Components.Scenarios.FlushingEventNavigatorDockingControl)((SyrofenDockingUserControlProxy)flushingControlProxy).WrappedControl; }
        }

        public WaterProductParentFormUIModel ProductParentFormUIModel
        {
            get { return m_ProductParentFormUIModel; }
            set { m_ProductParentFormUIModel = value; }
        }

        public NamedViewControl NamedViewControl
        {
            get { return (NamedViewControl)((SyrofenDockingUserControlProxy)namedViewControlProxy).WrappedControl; }
        }

        public SelectionSetManagerUserControl SelectionSetManager
        {
            get { return ((SelectionSetManagerUserControl)((SyrofenDockingUserControlProxy)selectionsetmanagerProxy).WrappedControl); }
        }

        /// <summary>
        /// Delegates completely to the parent form UI model, passing the file name and animation
        /// flag unchanged.
        /// </summary>
        public bool SaveAsProject(string fileName, bool showAnimation)
        {
            return m_ProductParentFormUIModel.SaveAsProject(fileName, showAnimation);
        }

        #endregion

        #region Framework Accessors

        public Syrofen.Mapping.Forms.Components.DrawingNavigatorUserControl DrawingNavigatorControl
        {
            get { return (Syrofen.Mapping.Forms.Components.DrawingNavigatorUserControl)((SyrofenDockingUserControlProxy)drawingNavigatorUserControlProxy).WrappedControl; }
        }

        /// <summary>
        /// Reads and writes the lazily loaded global options. InactiveTopologyColor and
        /// DisplayInactiveTopology below read GlobalUserOptions instead.
        /// </summary>
        public bool AutoRefresh
        {
            get { return ((Syrofen.Framework.Application.IGraphicalGlobalUserOptions)ProductParentFormModel.LazyGlobalUserOptions).AutoRefresh; }
            set { ((Syrofen.Framework.Application.IGraphicalGlobalUserOptions)ProductParentFormModel.LazyGlobalUserOptions).AutoRefresh = value; }
        }
        public DrawingOptions DrawingOptions
        {
            get
            {
                // Assumes the current project is a GraphicalDomainProjectBase. The options
                // returned belong to whichever project is current at the time of the call.
                Syrofen.Drawing.Domain.GraphicalDomainProjectBase currentProject = (GraphicalDomainProjectBase)ProductParentFormModel.CurrentProject;
                return currentProject.DrawingOptions;
            }
        }
        public int InactiveTopologyColor
        {
            get
            {
                Syrofen.Framework.Application.IGraphicalGlobalUserOptions GraphicalGlobalOptions = (Syrofen.Framework.Application.IGraphicalGlobalUserOptions)ProductParentFormModel.GlobalUserOptions;
                Syrofen.Support.Support.DrawingColor inactiveTopologyColor = GraphicalGlobalOptions.InactiveTopologyLineColor;
                // Color.FromArgb with three components sets alpha to 255, so the packed value
                // always has an opaque top byte. For example, red 255, green 0, blue 0 packs to
                // 0xFFFF0000, which ToArgb returns as the signed int -65536.
                return Color.FromArgb(inactiveTopologyColor.Red, inactiveTopologyColor.Green, inactiveTopologyColor.Blue).ToArgb();
            }
        }
        public bool DisplayInactiveTopology
        {
            get
            {
                Syrofen.Framework.Application.IGraphicalGlobalUserOptions GraphicalGlobalOptions = (Syrofen.Framework.Application.IGraphicalGlobalUserOptions)ProductParentFormModel.GlobalUserOptions;
                return GraphicalGlobalOptions.DisplayInactiveTopology;
            }
        }

        #endregion

        private void m_propertyGridControl_PropertyEditorModelChanged(object sender, PropertyEditorModelChangedArgs e)
        {
            // NOT USED; NO IMPLEMENTATION NEEDED
        }


        /// <summary>
        /// args[0] must be the user page size as a SizeF in inches, and args[3] a Graphics used as
        /// the reference device. Other entries are not read here. The bounds are stored in
        /// rectangularBoundArgs and subscribers are notified. The method then reads back the
        /// exported .wmf path, the geographic box and the screen view extents, and returns an array
        /// holding zero or one NetworkImage.
        /// </summary>
        protected NetworkImage[] CreateMetafileFromBounds(double LowerLeft, double LowerBottom, double UpperRight, double UpperTop, IProcessInProgressEx processInProgress, params object[] args)
        {
            SizeF userSize = (SizeF)args[0];
            Graphics g = (Graphics)args[3];

            ArrayList images = new ArrayList();

            rectangularBoundArgs.LowerLeft = LowerLeft;
            rectangularBoundArgs.LowerBottom = LowerBottom;
            rectangularBoundArgs.UpperRight = UpperRight;
            rectangularBoundArgs.UpperTop = UpperTop;

            if (FrameworkUIEvents != null)
            {
                FrameworkUIEvents.OnNotifyUI((int)FrameworkEvents.GetBoundsForMetaFileBoundsChange);
            }
            // The path comes from rectangularBoundArgs after the notification, so the exported
            // file must exist under FileNamePath plus ".wmf" by then.
            string file = rectangularBoundArgs.FileNamePath + ".wmf";

            // Get values from the rectangular bounds arguments
            double geographicLowerLeft = rectangularBoundArgs.LowerLeft;
            double geographicLowerBottom = rectangularBoundArgs.LowerBottom;
            double geographicUpperRight = rectangularBoundArgs.UpperRight;
            double geographicUpperTop = rectangularBoundArgs.UpperTop;

            double screenMinX = rectangularBoundArgs.ScreenViewMinX;
            double screenMinY = rectangularBoundArgs.ScreenViewMinY;
            double screenMaxX = rectangularBoundArgs.ScreenViewMaxX;
            double screenMaxY = rectangularBoundArgs.ScreenViewMaxY;

            // Retrieve the original size of the metafile so we can set the neccesary properties and
            // resize the user's new metafile
            Metafile curFile = new Metafile(file);
            // Dividing pixel bounds by DPI gives the size in inches. For example, a width of 960
            // at DpiX 96 gives 10 inches.
            MetafileHeader curHeader = curFile.GetMetafileHeader();
            int curImageWidth = curHeader.Bounds.Width;
            int curImageHeight = curHeader.Bounds.Height;
            double curLogicalWidth = curImageWidth / curHeader.DpiX;
            double curLogicalHeight = curImageHeight / curHeader.DpiY;

            // convert the geographic bounding box into pixels so we can scale and translate the image as necessary
            double screenGeographicLowerLeftX = scaleRange(geographicLowerLeft, screenMinX, screenMaxX, 0f, curLogicalWidth);
            // The Y range is mapped in reverse, from curLogicalHeight down to 0, because
            // geographic Y grows upward while image Y grows downward. For example, with a screen Y
            // range of 0 to 100 and a height of 10 inches, a geographic value of 25 maps to ((0 -
            // 10) * 25) / 100 + 10 = 7.5.
            double screenGeographicLowerLeftY = scaleRange(geographicLowerBottom, screenMinY, screenMaxY, curLogicalHeight, 0f);

            double screenGeographicUpperRightX = scaleRange(geographicUpperRight, screenMinX, screenMaxX, 0f, curLogicalWidth);
            double screenGeographicUpperRightY = scaleRange(geographicUpperTop, screenMinY, screenMaxY, curLogicalHeight, 0f);

            // Calculate the width and height of the bounding box
            double newWidth = Math.Abs(screenGeographicLowerLeftX - screenGeographicUpperRightX);
            double newHeight = Math.Abs(screenGeographicLowerLeftY - screenGeographicUpperRightY);

            // The new metafile's frame is the full user page, in inches because of
            // MetafileFrameUnit.Inch below.
            RectangleF bounds = new RectangleF(PointF.Empty, userSize);

            // The HDC is borrowed only to create the metafile against that device. It is released
            // in finally, so g is usable again even if the Metafile constructor throws.
            IntPtr dcHandle = g.GetHdc();
            // GetTempfileName doesnt have an emf extension
            string sTempPrintFileName = string.Format("Print{0}.emf", Path.GetRandomFileName());
            // Placing a random name in the temp folder keeps separate calls from writing over each
            // other's print files.
            string sTempPrintFilePath = Path.Combine(Path.GetTempPath(), sTempPrintFileName);

            Metafile newFile = null;

            try
            {
                newFile = new Metafile(sTempPrintFilePath, dcHandle, bounds, MetafileFrameUnit.Inch);
            }
            finally
            {
                g.ReleaseHdc(dcHandle);
            }
            // Retrieve the header for new new metafile so we can populate the resolution to 
            // override the default of 96
            MetafileHeader newMetafileHeader = newFile.GetMetafileHeader();

            // grab the graphic context for this file
            Graphics dG = Graphics.FromImage(newFile);

            RectangleF pageBounds = new RectangleF(0f, 0f, userSize.Width, userSize.Height);

            // The crop's origin combines the lower-left X with the upper-right Y because, after
            // the Y flip, the top edge of the box has the smaller image coordinate.
            RectangleF cropBounds = new RectangleF((float)screenGeographicLowerLeftX, (float)screenGeographicUpperRightY, (float)newWidth, (float)newHeight);

            // Using inches as the page unit makes the page and crop rectangles, both in inches,
            // line up with the drawing coordinates.
            dG.PageUnit = GraphicsUnit.Inch;

            // Scale the image to the metafile resolution so it scales correctly
            float scaleWidthResolution = newMetafileHeader.DpiX / dG.DpiX;
            float scaleHeightResolution = newMetafileHeader.DpiY / dG.DpiY;
            dG.ScaleTransform(scaleWidthResolution, scaleHeightResolution);
            // DrawImage takes the destination rectangle first and the source second, so the
            // cropBounds region of the exported image is cropped out and stretched to fill
            // pageBounds, which is the whole user page.
            dG.DrawImage(curFile, pageBounds, cropBounds, GraphicsUnit.Inch);
            dG.Flush();

            // dispose of the graphics context
            dG.Dispose();

            // dispose of all the metafiles so we can delete them
            curFile.Dispose();
            // The exported .wmf is removed here, so it does not outlive this call, whatever the
            // outcome below.
            File.Delete(file);

            // The new metafile is added only if its temp file exists on disk, so an empty array
            // comes back otherwise. When it is added, newFile and its path pass to the
            // NetworkImage and are not disposed here.
            if (File.Exists(sTempPrintFilePath))
            {
                images.Add(new NetworkImage(newFile, sTempPrintFilePath, true));
            }

            // The untyped ArrayList is converted to a NetworkImage array of length zero or one.
            return images.ToArray(typeof(NetworkImage)) as NetworkImage[];
        }

        /// <summary>
        /// Maps inputValue linearly from [oldMin, oldMax] to [newMin, newMax]; swapping newMin and
        /// newMax reverses the direction. For example, 50 in [0, 100] maps to 5 in [0, 10]. When
        /// oldMax equals oldMin the double division gives infinity or NaN rather than throwing.
        /// </summary>
        private double scaleRange(double inputValue, double oldMin, double oldMax, double newMin, double newMax)
        {
            return (((newMax - newMin) * (inputValue - oldMin)) / (oldMax - oldMin)) + newMin;
        }

        private void layerControlLayers_LayerDefinitionVisibilityChanged(object sender, LayerEventArgs e)
        {
        }

        private void layerControlLayers_LayerDefinitionSymbolChanged(object sender, LayerEventArgs e)
        {
        } 

        private void layerControlLayers_LayerDefinitionSymbolStyleChanged(object sender, LayerEventArgs e)
        {
        }

        private void layerControlLayers_LayerDefinitionSymbolSizeChanged(object sender, LayerEventArgs e)
        {
        }

        private void layerControlLayers_LayerDefinitionShifted(object sender, LayerEventArgs e)
        {
        }

        /// <summary>
        /// The grid is cleared before it receives the layer definition editor model, so the
        /// assignment never goes straight from a model to the same model.
        /// </summary>
        private void layerControlLayers_LayerDefinitionSelected(object sender, LayerEventArgs e)
        {
            PropertyGridUserControl.PropertyGridControl.ElementEditorModel = null;
            PropertyGridUserControl.PropertyGridControl.ElementEditorModel = LayerControl.FormModel.LayerDefinitionEditorModel;
        }

        #region Public Methods

        /// <summary>
        /// Handles selecting elements.
        /// </summary>
        /// <param name="id"></param>
        public void ElementSelected(int type, int id)
        {
            SelectElement(type, id);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Converts the integer to DomainElementType and asks the editor factory for a property
        /// grid model. Any exception, including a null PropertyGridControl when the grid is not
        /// created yet, is swallowed and reported as false.
        /// </summary>
        protected virtual bool SelectEditorModel(int elementTypeID, int id)
        {
            DomainElementType type = (DomainElementType)elementTypeID;

            WaterProductEditorModelFactory editorFactory = ProductParentFormModel.IdahoEditorModelFactory;

            try
            {
                PropertyGridControl.ElementEditorModel = editorFactory.PropertyGridEditorModelFor(type, id);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills the property grid first and then publishes the selection. With elementTypeID or id
        /// equal to -1, an empty selection is published, which deselects.
        /// </summary>
        private void SelectElement(int elementTypeID, int id)
        {
            SelectionSetItemCollection selectionSetItems = new SelectionSetItemCollection();

            // The grid is cleared only when it exists, because a missing grid is one of the
            // reasons SelectEditorModel returns false.
            if (!SelectEditorModel(elementTypeID, id) && PropertyGridControl != null)
            {
                PropertyGridControl.ElementEditorModel = null;
            }

            if (ProductParentFormModel.CurrentProject != null)
            {
                // Needed because PropertyChanged method doesn't properly raise the downstream pipe events
                if (elementTypeID != -1 && id != -1)
                {
                    ((DomainProjectBase)ProductParentFormModel.CurrentProject).SelectedElementId = id;
                    ((DomainProjectBase)ProductParentFormModel.CurrentProject).SelectedElementTypeId = elementTypeID;

                    HmIDCollection ids = new HmIDCollection(1);

                    ids.Add(id);
                    SelectionSetItem selectionSetItem = new SelectionSetItem(elementTypeID, ids);

                    selectionSetItems.Add(selectionSetItem);
                }

                // The flag is raised around the notification so that
                // HandleDomainSelectionEventChannel_SelectionChanged ignores the change this
                // method publishes. Without it, the handler would call SelectElement again and
                // republish the same selection.
                m_bBlockSelectElement = true;
                ProductParentFormModel.DomainSelectionEventChannel.NotifySelectionChanged(selectionSetItems);
                m_bBlockSelectElement = false;
            }
        }

        /// <summary>
        /// Handles selection changes from other sources. An empty selection clears the grid through
        /// SelectElement with -1, and otherwise only the first item's first id is shown. For
        /// example, a selection of ids 5 and 7 followed by another item shows id 5, and a first
        /// item with no ids changes nothing.
        /// </summary>
        private void HandleDomainSelectionEventChannel_SelectionChanged(object sender, DomainSelectionChangedEventArgs e)
        {
            if (m_bBlockSelectElement)
                return;

            if (e.SelectionSetItems.Count == 0)
            {
                SelectElement((int)DomainElementType.Unrecognized, -1);
                return;
            }

            if (e.SelectionSetItems[0].Ids.Count > 0)
            {
                SelectElement(e.SelectionSetItems[0].ElementTypeId, e.SelectionSetItems[0].Ids[0]);
            }
        }

        private void ScenarioEventChannel_ScenarioChanged(object sender, ScenarioChangedEventArgs e)
        {
            switch (e.ScenarioChangeType)
            {
                // Let the Win32 Message Queue handle this to handle changing scenarios gracefully
                case ScenarioChangeType.ScenarioActiveChanged:
                    // PostMessage queues the request on Handle and returns at once, so the
                    // active-scenario update runs later from the message loop, after the current
                    // event has finished.
                    Syrofen.Support.Win32Api.User32Dll.PostMessage(Handle, (uint)Syrofen.Framework.Windows.Forms.UI.RequestNotification.UPDATE_COLORED_SCENARIO_CHANGED, System.UIntPtr.Zero, System.IntPtr.Zero);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Each handled change type drives one framework UI action, and nothing happens when
        /// FrameworkUIEvents is unset: NewCompleted shows the user notification panel,
        /// AnimationCreated raises NewAnimationCreated and AnimationRemoved shows the animation
        /// frame panel.
        /// </summary>
        private void ApplicationChangedEventHandler(object sender, ApplicationChangedArgs e)
        {
            switch (e.ChangeType)
            {
                case ApplicationChangeType.NewCompleted:
                    if (FrameworkUIEvents != null)
                    {
                        FrameworkUIEvents.ShowDockingWindow((int)DockingManagerType.DefaultUserNotificationDockingManager);
                    }
                    break;

                case ApplicationChangeType.AnimationCreated:
                    if (FrameworkUIEvents != null)
                    {
                        FrameworkUIEvents.OnNotifyUI((int)FrameworkEvents.NewAnimationCreated);
                    }
                    break;

                case ApplicationChangeType.AnimationRemoved:
                    if (FrameworkUIEvents != null)
                    {
                        FrameworkUIEvents.ShowDockingWindow((int)DockingManagerType.ScenarioAnimationFrameDockingManager);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Every listed change type, whether new, opened, saved or a conduit client opening or
        /// closing, makes the same InitializeCONNECTClientVisually call. All other types are
        /// ignored.
        /// </summary>
        private void ApplicationChangedEventHandler_CONNECTClient(object sender, ApplicationChangedArgs e)
        {
            switch (e.ChangeType)
            {
                case ApplicationChangeType.NewCompleted :
                case ApplicationChangeType.OpenedCompleted :
                case ApplicationChangeType.Saved :
                    InitializeCONNECTClientVisually();
                    break;

                case ApplicationChangeType.ConduitClientOpenCompleted :
                    InitializeCONNECTClientVisually();
                    break;

                case ApplicationChangeType.ConduitClientClosed :
                case ApplicationChangeType.ConduitClientClosedCompleted :
                    InitializeCONNECTClientVisually();
                    break;

                default:
                    break;
            }
        }

        private void ProjectEventChannel_ProjectClosed(object aobject, ProjectEventArgs apea)
        {
        }

        private void ProjectEventChannel_ProjectOpened(object aobject, ProjectEventArgs apea)
        {
        }

        /// <summary>
        /// A project change refreshes the CONNECT client display before the track-changes display.
        /// The other project events here do nothing.
        /// </summary>
        private void ProjectEventChannel_ProjectChanged(object aobject, ProjectEventArgs apea)
        {
            InitializeCONNECTClientVisually();
            RefreshTrackChangesVisually();
        }

        private void ProjectEventChannel_ProjectDirtyChanged(object aobject, ProjectEventArgs apea)
        {
        }

        private void ProjectEventChannel_ProjectRenamed(object aobject, ProjectEventArgs apea)
        {
        }

        /// <summary>
        /// Most handlers in this class check this for null and skip their UI action when it is
        /// unset, so until it is assigned, docking and notification requests are quietly dropped.
        /// </summary>
        public IFrameworkUIEvents FrameworkUIEvents
        {
            get { return m_frameworkUIEvents; }
            set { m_frameworkUIEvents = value; }
        }

        /// <summary>
        /// Written by getValidFileName: the chosen path after OK, or an empty string after cancel.
        /// </summary>
        public string inputFileName
        {
            get { return m_inputFileName; }
            set { m_inputFileName = value; }
        }

        private void HandleDockingManagerRequestedEventChannel_ShowDockingManagerRequested(object sender, DockingManagerEventArgs e)
        {
            // This check runs before the switch, so while FrameworkUIEvents is unset even unlisted
            // docking types return quietly instead of throwing.
            if (FrameworkUIEvents == null)
            {
                return;
            }

            DockingManagerType type = e.DockingManagerType;

            switch (type)
            {
                case DockingManagerType.ProjectManagerDockingManager:
                case DockingManagerType.ModelBuilderDockingManager:

                case DockingManagerType.DefaultFlexTableDockingManager:
                case DockingManagerType.DefaultSummaryTableDockingManager:
                case DockingManagerType.DefaultGraphTableDockingManager:
                case DockingManagerType.DefaultProfileTableDockingManager:

                case DockingManagerType.DefaultScenarioManagerDockingManager:
                case DockingManagerType.DefaultAlternativesManagerDockingManager:

                case DockingManagerType.DefaultCalculationOptionsManagerManagerDockingManager:
                case DockingManagerType.DefaultResultsManagerDockingManager:
                case DockingManagerType.DefaultSearchResultsDockingManager:
                case DockingManagerType.SearchResultsDockingManager:
                case DockingManagerType.DefaultQueryManagerDockingManager:
                case DockingManagerType.DefaultDrawingNavigatorDockingManager:
                case DockingManagerType.DefaultPrototypeManagerDockingManager:

                case DockingManagerType.DefaultPropertyGridDockingManager:
                case DockingManagerType.DefaultSelectionManagerDockingManager:
                case DockingManagerType.DefaultUserNotificationDockingManager:
                case DockingManagerType.DefaultElementThemeDockingManager:
                case DockingManagerType.DefaultScenarioAnimationDockingManager:
                case DockingManagerType.ScenarioAnimationFrameDockingManager:

                case DockingManagerType.FireFlowManagerDockingManager:
                case DockingManagerType.FlushingEventManagerDockingManager:
                case DockingManagerType.CustomizationDockingManager:

                case DockingManagerType.ValidationServicesResultsDockingManager:
                    // Every listed type is forwarded as its integer value to ShowDockingWindow.
                    // Any type not listed throws an Exception that includes the type's name.
                    FrameworkUIEvents.ShowDockingWindow((int)e.DockingManagerType);
                    break;

                default:
                    throw new Exception("Docking window is not handled. " + e.DockingManagerType.ToString());
            }
        }

        private void HandleActiveSelectionEventChannel_ActiveSelectionChanged(object sender, ActiveSelectionChangedEventArgs e)
        {
            // The property grid panel is shown only when the event asks for visibility and a
            // framework UI is attached.
            if (e.EnsureVisible && (FrameworkUIEvents != null))
            {
                FrameworkUIEvents.ShowDockingWindow((int)DockingManagerType.DefaultPropertyGridDockingManager);
            }
        }

        private void SearchResultsEventChannel_SearchResultsChanged(object sender, SearchResultsChangedEventArgs e)
        {
            // As with active selection, the search results panel is shown only when EnsureVisible
            // is set and FrameworkUIEvents is present.
            if (e.EnsureVisible && (FrameworkUIEvents != null))
            {
                FrameworkUIEvents.ShowDockingWindow((int)DockingManagerType.DefaultSearchResultsDockingManager);
            }
        }

        #endregion

        #region IWin32Window Members

        public IntPtr Handle
        {
            // m_windowHandle serves as this object's Win32 window handle. It is the window that
            // ScenarioEventChannel_ScenarioChanged posts to and the handle dialogs see when this
            // object is their owner.
            get { return m_windowHandle; }
        }

        #endregion

        #region IUserInterface Members

        public object OwnerWindow
        {
            // Should only be accessed by forms that must be modal over the COM Parent Form.
            get { return this; }
        }

        public void Open(IApplicationContext acontext)
        {
            // NOT USED; NO IMPLEMENTATION NEEDED
        }

        public void ModelessFormClosing()
        {
            // DESCRIPTION:IDahoCOM's Modeless Window code makes WatGEMSCAD go behind the AutoCAD window when
            // the preview PDF program is shown.  This corrects that problem.

            FormLibrary.BringToFrontAndFocus(OwnerWindow);
        }
        #endregion
        #region Dispose pattern
        public void Dispose()
        {
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
