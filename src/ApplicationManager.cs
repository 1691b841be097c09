/*
 * Turns numeric command ids sent by the host into CommandType requests on the parent form UI
 * model, and wraps project lifecycle work such as new, open, save-as, close, file dialogs, text
 * lookup and error display. The UI model field m_ProductParentFormUIModel carries most requests,
 * while the domain manager, project manager and action factories handle the rest. Older-version
 * files go through a set order: OpenOldVersionFile fills presentationSettingsFile and the gemsMap
 * id table, FeatureIdFromGEMS reads that table, and FinishOldVersionFileOpen hands the settings
 * file to cleanup and clears both fields. Dispose detaches this object from the UI model before
 * releasing events and proxies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Syrofen.Domain;
using Syrofen.Domain.TransientNetworkAnalysis;
using Syrofen.Domain.WaterQualityAnalysis;
using Syrofen.Drawing.Control;
using Syrofen.Drawing.Control.Application;
using Syrofen.Drawing.Control.Components;
using Syrofen.Drawing.Control.Domain.Graphics;
using Syrofen.Drawing.Control.Support;
using Syrofen.Drawing.Control.Support.Actions;
using Syrofen.Framework;
using Syrofen.Framework.Application;
using Syrofen.Framework.Support.Actions;
using Syrofen.Framework.Windows.Forms.Application;
using Syrofen.Framework.Windows.Forms.Components;
using Syrofen.Framework.Windows.Forms.Forms;
using Syrofen.Framework.Windows.Forms.Library;
using Syrofen.Mapping;
using Syrofen.ProjectWiseFacade;
using Syrofen.Support.Support;
using Syrofen.Support.User;
using Syrofen.Water.Forms;
using Syrofen.Water.Forms.Support.Components.Curves;
using Syrofen.Water.Forms.Support.Actions;
using Syrofen.Water.Forms.UserControls;
using Syrofen.WaterProduct;
using Syrofen.WaterProduct.Application;
using Syrofen.WaterProduct.Forms;
using Syrofen.WaterProduct.Forms.Application;
using Syrofen.Water.Forms.UserControls.Components;
namespace Syrofen.Idaho.AutoCAD
{
    public partial class ApplicationManager : IWin32Window, IUserInterface, IStoredResponseMessageQuestionHandler
	{
		/// <summary>
		/// Command ids received from the host.
		/// </summary>
		private enum ComCommand : long
		{
			/// <summary>
			/// These values must equal the ids the host sends, because both
			/// ExecuteCommandByElements and ExecuteCommandByElement compare the incoming long
			/// against them. Not every value is handled by both methods; GenerateReport is the only
			/// one routed by both.
			/// </summary>
			Inspector = 4000,
			OpenTrace = 4001,
			OpenFireFlow = 4002,
			Graph = 4003,
			QuickGraphView = 4004,
			OpenUserNotification = 4011,
			OpenProfile = 4028,
			OpenPumpPerformance = 4030,
			OpenSequenceManager = 4038,
			AddMultipleElementsToSelectionSet = 5013,
			GenerateReport = 5014,
			AddToSelectionSet = 5016,
			LocateElements = 5017,
			ReverseStartStopNodes = 5018,
			Tag2 = 5019,
			Flag2 = 5020,
			PlotGeneratedReport = 5021,
			UserNotificationDefaultAction = 5025,
			RemoveFromSelectionSet = 6159,
			CreatePrototypeFromElement = 6161,
			LocateElement = 6162,
			Tag = 6311,
			RemoveMultipleElementsFromSelectionSet = 6316,
			Flag = 6322,
			ScanFailures = 7003,
			TraceResults = 7026,
			OpenPumpPerformanceStudy = 9009
		}

		#region Additional support functions not implemented elsewhere

		/// <summary>
		/// Each proxy field is disposed only when it is non-null. The order among the proxies is
		/// simply the order listed.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			m_ProductParentFormUIModel.SetCOMUserInterface(null);
			DisposeEvents();
			if (scenariomanagerProxy != null) 
				scenariomanagerProxy.Dispose();
			if (alternativemanagerProxy != null) 
				alternativemanagerProxy.Dispose();
			if (calculationoptionsmanagerProxy != null) 
				calculationoptionsmanagerProxy.Dispose();
			if (propertygridProxy != null) 
				propertygridProxy.Dispose();
			if (layerControlLayers != null) 
				layerControlLayers.Dispose();
			if (profilemanagerProxy != null) 
				profilemanagerProxy.Dispose();
			if (elementThemeUserControlProxy != null) 
				elementThemeUserControlProxy.Dispose();
			if (flexTableManagerUserControlProxy != null) 
				flexTableManagerUserControlProxy.Dispose();
			if (scenarioanimationsmanagerProxy != null) 
				scenarioanimationsmanagerProxy.Dispose();
			if (namedViewControlProxy != null) 
				namedViewControlProxy.Dispose();
			if (selectionsetmanagerProxy != null) 
				selectionsetmanagerProxy.Dispose();
			if (drawingNavigatorUserControlProxy != null) 
				drawingNavigatorUserControlProxy.Dispose();
			if (userNotificationListViewControlProxy != null) 
				userNotificationListViewControlProxy.Dispose();
			if (graphListViewUserControlProxy != null) 
				graphListViewUserControlProxy.Dispose();
			if (quickGraphViewUserControlProxy != null) 
				quickGraphViewUserControlProxy.Dispose();
			if (prototypesManagerViewUserControlProxy != null) 
				prototypesManagerViewUserControlProxy.Dispose();
			if (queryManagerViewUserControlProxy != null) 
				queryManagerViewUserControlProxy.Dispose();
			if (contourUserControlProxy != null) 
				contourUserControlProxy.Dispose();
            if (customizationControlProxy != null)
                customizationControlProxy.Dispose();
            if (flowMeterUserControlProxy != null)
                flowMeterUserControlProxy.Dispose();
            if (fireFlowControlProxy != null)
                fireFlowControlProxy.Dispose();
            if (hydrantFlowUserControlProxy != null)
                hydrantFlowUserControlProxy.Dispose();
            if (systemHeadUserControlProxy != null)
                systemHeadUserControlProxy.Dispose();
            if (flushingControlProxy != null)
                flushingControlProxy.Dispose();
        }
		
		/// <summary>
		/// Passes the settings file captured by OpenOldVersionFile to the classic cleanup, then
		/// nulls it and gemsMap so later FeatureIdFromGEMS calls return ids unchanged. It always
		/// returns true.
		/// </summary>
		public bool FinishOldVersionFileOpen()
		{
			m_ProductParentFormUIModel.WaterGEMSClassicAutoCADCleanup(presentationSettingsFile);
			presentationSettingsFile = null;
			gemsMap = null;
			return true;
		}

		/// <summary>
		/// Returns false if the classic open yields no project, or if the pipe HMIGemsID field
		/// exists but holds no values. Otherwise it builds gemsMap as the reverse of that field:
		/// the key is the GEMS id and the value is the feature id. For example, field values {12:
		/// 7, 15: 9} give gemsMap {7: 12, 9: 15}. If the field is absent, gemsMap becomes null.
		/// </summary>
		public bool OpenOldVersionFile(string aProjectMDB)
		{
			presentationSettingsFile = null;

			IProject project = m_ProductParentFormUIModel.OpenWaterGEMSClassicFromAutoCAD(aProjectMDB, out presentationSettingsFile);

			if (project == null)
			{
				return false;
			}

			// Reads the model's current project rather than the returned one. The cast throws
			// InvalidCastException if that project is not a WaterProductProject.
			WaterProductProject currentProject = (WaterProductProject)ProductParentFormModel.CurrentProject;
			IDomainDataSet dataSet = currentProject.DomainDataSet;
			IDomainDataSetType domainDataSetType = dataSet.DomainDataSetType();
			// Only the modifiable HMIGemsID field on pipe elements is consulted for the id
			// mapping.
			if (domainDataSetType.ModelingElementType(ModelingElementType.Pipe).ModelingElementFieldTypeExists("HMIGemsID", FieldKind.Modifiable))
			{
				Syrofen.Support.Support.IField field = dataSet.FieldManager.ModelingElementField("HMIGemsID", ModelingElementType.Pipe, FieldKind.Modifiable);
				IDictionary fieldMap = field.GetValues();

				// An empty field counts as failure even though a project was opened.
				if (fieldMap.Count == 0)
				{
					return false;
				}

				gemsMap = new Hashtable(fieldMap.Count);
				IDictionaryEnumerator enumerator = fieldMap.GetEnumerator();
				// Entries whose value is null are skipped. If two features share a GEMS id, the
				// one enumerated later overwrites the earlier one.
				while (enumerator.MoveNext())
				{
					if (enumerator.Value != null)
					{
						// Keys and values must be boxed ints; any other type throws
						// InvalidCastException here.
						int featureid = (int)enumerator.Key;
						int gemsId = (int)enumerator.Value;
						gemsMap[gemsId] = featureid;
					}
				}
			}
			else
			{
				gemsMap = null;
			}
			return true;
		}

		/// <summary>
		/// There are three outcomes. With gemsMap null the id is returned as is, so 8 gives 8. With
		/// a map, an id that is missing gives -1, and a present id gives its feature id. For
		/// example, with {7: 12}, 7 gives 12 and 8 gives -1.
		/// </summary>
		public int FeatureIdFromGEMS(int GemsID)
		{
			if (gemsMap == null)
			{
				return GemsID;
			}

			object val = gemsMap[GemsID];
			if (val == null)
			{
				return -1;
			}
			return (int) val;
		}
       
		public void NewUntitledProject()
		{
			ProductParentFormModel.NewUntitledProject(ProjectProperties.Default);
		}

		/// <summary>
		/// Returns true only when the user confirms and SaveAsProject has run with the chosen name.
		/// The dialog is disposed on both paths.
		/// </summary>
		public bool SaveAs()
		{
			SaveFileDialog saveFileDialog = NewSaveFileDialog(ProductParentFormModel.CurrentProject);
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				SaveAsProject(saveFileDialog.FileName, true);
				saveFileDialog.Dispose();
				return true;
			}
			saveFileDialog.Dispose();
			return false;
		}

		/// <summary>
		/// Prefills the dialog from the project: its lead extension is the default, its label is
		/// the file name, and its FullPath is the starting folder. Existence checks are off, so a
		/// new file can be chosen, and OverwritePrompt asks before replacing an existing one.
		/// </summary>
		protected virtual SaveFileDialog NewSaveFileDialog(IProject aiproject)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();

			saveFileDialog.AddExtension = true;
			saveFileDialog.CheckFileExists = false;
			saveFileDialog.CheckPathExists = false;
			saveFileDialog.DefaultExt = aiproject.LeadFileExtension;
			saveFileDialog.Filter = FileFilter(aiproject.LeadFileExtension);
			saveFileDialog.OverwritePrompt = true;
			saveFileDialog.ShowHelp = false;
			saveFileDialog.Title = GetText("SaveAs");
			saveFileDialog.FileName = ((ILabeled) aiproject).Label;
			saveFileDialog.InitialDirectory = aiproject.FullPath;
			return saveFileDialog;
		}

		/// <summary>
		/// Returns the application description's project filter, which both the open and save
		/// dialogs share.
		/// </summary>
		protected string FileFilter(string asExtensionNoPeriod)
		{
			return this.ProductParentFormModel.ApplicationDescription.ProjectFileFilter; 
		}

		/// <summary>
		/// On cancel, the out path is set to an empty string and the method returns false.
		/// </summary>
		public bool OpenProjectDialog(out string aProjPath)
		{
            OpenFileDialog openFileDialog = NewOpenFileDialog();
			
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
                aProjPath = openFileDialog.FileName;
                openFileDialog.Dispose();
				return true;
			}

            openFileDialog.Dispose();
			aProjPath = "";
			return false;
		}

		/// <summary>
		/// The returned dialog is not disposed here, so the caller owns it; OpenProjectDialog
		/// disposes it on both paths. CheckFileExists restricts selection to existing files.
		/// </summary>
		public OpenFileDialog NewOpenFileDialog()
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.CheckFileExists = true;
			openFileDialog.CheckPathExists = true;
			openFileDialog.DefaultExt = this.ProductParentFormModel.ApplicationDescription.LeadFileExtension;
			openFileDialog.Filter = FileFilter(null);

            openFileDialog.ShowReadOnly = false;
			return openFileDialog;
		}

		public void SetCurrentProject(IProject aproject)
		{
			ProductParentFormModel.CurrentProject = aproject;
		}

		/// <summary>
		/// A null project is ignored. If the project still reports IsOpen after Close, Remove is
		/// not called and the project stays registered.
		/// </summary>
		public void CloseProject(IProject aproject)
		{
			if (aproject != null)
			{
				aproject.Close();
				if (!aproject.IsOpen)
				{
					aproject.Remove();
				}
			}
		}

		/// <summary>
		/// Looks up localized text by key through the current TextManager.
		/// </summary>
		public string GetText(string aString)
		{
			return TextManager.Current[aString];
		}

		public string GetText(string aString, string[] args)
		{
			return TextManager.Current[aString, args];
		}

		/// <summary>
		/// Shows the exception's message and title in a modal error box with a single OK button.
		/// </summary>
		public void ShowApplicationError(HmiStartUpException e)
		{
			MessageBox.Show(e.Message, e.TitleMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion

		/// <summary>
		/// Closes the current project.
		/// </summary>
		public virtual void CloseCurrentProject()
		{
			ProductParentFormModel.CloseCurrentProject(ProjectProperties.Default);
		}

		/// <summary>
		/// Closes the UI model.
		/// </summary>
		public virtual void CloseUIModel()
		{
			// Stops the application model before closing the parent form UI model.
			ProductApplicationModel.Stop();
			m_ProductParentFormUIModel.CloseParentFormUIModel();
		}

		/// <summary>
		/// Launches the new project dialog
		/// </summary>
		public virtual bool NewProject(string path)
		{
			return m_ProductParentFormUIModel.NewProject(path);
		}

	
		/// <summary>
		/// Opens the project at the given path
		/// </summary>
		public virtual bool OpenProject(string path)
		{
			// A path beginning with "<Document" is parsed as a ProjectWise document specification
			// instead of a file path. A null path throws NullReferenceException here.
			if (path.StartsWith("<Document"))
			{
				ProjectWiseDocumentSpecification aProjectDef = new ProjectWiseDocumentSpecification(path);
				// A null checkout result makes the method return false without opening anything.
				ClientProject pwProject = ProductParentFormModel.ProjectWiseCheckOut(aProjectDef);
				if (pwProject != null)
				{
					ProjectProperties projectProperties = ProjectProperties.DefaultClientProject(pwProject);

					// Start-of-open notification is sent before the handler and progress indicator
					// are attached and before OpenProject runs.
					ProductParentFormModel.NotifyStartFileOpenCreate();

					// The message handler is always replaced with a WinForm handler. A progress
					// form owned by this window is created only if the default properties supplied
					// none.
					projectProperties.MessageQuestionHandler = new WinFormMessageHandler();
					if (projectProperties.ProgressIndicator == null)
						projectProperties.ProgressIndicator = new ProgressIndicatorForm(false, this);

					ProductParentFormModel.OpenProject(projectProperties);
					return true;
				}
				return false;
			}

			
			// Ordinary paths are delegated to the UI model. This branch returns true whatever
			// happens inside that call.
			m_ProductParentFormUIModel.OpenProject(path);

			// When the AutoRefresh global user option is set, annotations are refreshed after a
			// file-path open. The ProjectWise branch does not do this. The cast throws if the
			// options object does not implement IGraphicalGlobalUserOptions.
			if (((IGraphicalGlobalUserOptions) ProductParentFormModel.LazyGlobalUserOptions).AutoRefresh)
            {
                ApplicationModel.GetActionFactory<GraphicalActionFactory>().GetRefreshAnnotationAction().Execute();
            }

			return true;
		}

		/// <summary>
		/// Returns the number of currently opened projects
		/// </summary>
		public int ProjectCount()
		{
			return this.ProductApplicationModel.ProjectManager.Count;
		}

		/// <summary>
		/// Execute command for cell elements
		/// </summary>
		/// <param name="commandId">command Id</param>
		/// <param name="hash">dictionary with key(element id) and value (element type id)</param>
		public bool ExecuteCommandByElements(long commandId, Hashtable hash)
		{
			// Only GenerateReport can return true. Every other command, and any unmatched id,
			// returns false after any dispatch.
			bool ret = false;
			switch (commandId)
			{
				case (long) ComCommand.AddMultipleElementsToSelectionSet:
					// Most commands wrap the whole hash in GraphRequestedEventArgs and leave its
					// interpretation to the UI model.
					this.m_ProductParentFormUIModel.ExecuteCommand(CommandType.AddMultipleElementsToSelectionSet, new GraphRequestedEventArgs(hash));
					break;

				case (long) ComCommand.RemoveMultipleElementsFromSelectionSet:
					this.m_ProductParentFormUIModel.ExecuteCommand(CommandType.RemoveMultipleElementsFromSelectionSet ,new GraphRequestedEventArgs(hash));
					break;

				case (long) ComCommand.LocateElements:
					this.m_ProductParentFormUIModel.ExecuteCommand(CommandType.LocateElements ,new GraphRequestedEventArgs(hash));
					break;

				case (long) ComCommand.Graph:
					this.m_ProductParentFormUIModel.ExecuteCommand(CommandType.Graph, new GraphRequestedEventArgs(hash));
					break;

				case (long) ComCommand.AddToSelectionSet:
					// The selection-set cases instead expect an HmIDCollection stored under
					// DomainElementType.GraphicalObjects. They apply it to the domain manager's
					// current project through its ISelectionSetInteraction cast.
					ISelectionSetInteraction domainSelectionSet = (ISelectionSetInteraction) ProductParentFormModel.LayoutController.DomainManager;
					domainSelectionSet.AddToDomainSelectionSet(
						(HmIDCollection) hash[DomainElementType.GraphicalObjects], 
						ProductParentFormModel.LayoutController.DomainManager.CurrentProject);
					break;

				case (long) ComCommand.RemoveFromSelectionSet:
					domainSelectionSet = (ISelectionSetInteraction) ProductParentFormModel.LayoutController.DomainManager;
					domainSelectionSet.RemoveFromDomainSelectionSet(
						(HmIDCollection) hash[DomainElementType.GraphicalObjects], 
						ProductParentFormModel.LayoutController.DomainManager.CurrentProject);
					break;

				case (long) ComCommand.PlotGeneratedReport:
					// The plot command also reads the GraphicalObjects collection from the hash
					// and passes it directly, without event args.
					this.m_ProductParentFormUIModel.ExecuteCommand(CommandType.PlotGeneratedReport, (HmIDCollection) hash[DomainElementType.GraphicalObjects]);
					break;
                    
                case (long) ComCommand.OpenUserNotification:
                    this.m_ProductParentFormUIModel.ExecuteCommand(CommandType.OpenUserNotification, new GraphRequestedEventArgs(hash));
					break;

                case (long) ComCommand.UserNotificationDefaultAction:
					// Only the first key enumerated is used. Hashtable enumeration order is not
					// defined, so with several entries the chosen key is not fixed. An empty hash
					// dispatches nothing.
					IDictionaryEnumerator enumerator = hash.GetEnumerator();
					if (enumerator.MoveNext())
					{
						this.m_ProductParentFormUIModel.ExecuteCommand(CommandType.UserNotificationDefaultAction, enumerator.Key);
					}
					break;
		    
                case (long) ComCommand.GenerateReport:
					ret = ExecuteReportCommand(hash);
					break;
			}

			return ret;
		}

		/// <summary>
		/// Executes the report command.
		/// </summary>
		/// <param name="hash">The hash.</param>
		/// <returns></returns>
		private bool ExecuteReportCommand(Hashtable hash)
		{
		    // Each hash entry maps an element id (the key) to an element type id (the value).
		    // ElementIdentifier takes the type first, so {42: 3} becomes ElementIdentifier(3, 42).
		    // The UI model's result goes through Convert.ToBoolean: null gives false, and a value
		    // that cannot be converted throws.
		    List<ElementIdentifier> elements =
		        new List<ElementIdentifier>(hash.Count);

			IDictionaryEnumerator enumerator = hash.GetEnumerator();
			while(enumerator.MoveNext())
            {
                elements.Add(new ElementIdentifier( (int)enumerator.Value, (int)enumerator.Key));
			}
            
            return Convert.ToBoolean(m_ProductParentFormUIModel.ExecuteCommand(CommandType.GenerateReport, elements.ToArray()));
		}


		/// <summary>
		/// Execute command for single element
		/// </summary>
		/// <param name="commandId">command Id</param>
		/// <param name="elementId">element id</param>
		/// <param name="elementTypeId">element type id</param>
		public bool ExecuteCommandByElement(long commandId, int elementId, int elementTypeId)
		{
			// Returns true for every id, including unmatched ones. The only exception is
			// ReverseStartStopNodes when the pipe lacks a start or stop node.
			bool ret = true;
			switch (commandId)
			{
				case (long) ComCommand.GenerateReport:
					// Unlike the multi-element path, this report request ignores the UI model's
					// result.
					ElementIdentifier element = new ElementIdentifier(elementTypeId, elementId);
					m_ProductParentFormUIModel.ExecuteCommand(CommandType.GenerateReport, new ElementIdentifier[]{element});
					break;

				case (long) ComCommand.CreatePrototypeFromElement:
					CreatePrototypeEventArgs args = new CreatePrototypeEventArgs(elementTypeId, elementId);
					m_ProductParentFormUIModel.ExecuteCommand(CommandType.CreatePrototypeFromElement, args);
					break;

				case (long) ComCommand.OpenProfile:
					m_ProductParentFormUIModel.ExecuteCommand(CommandType.OpenProfile, new ElementIdentifier(elementTypeId, elementId));
					break;

				case (long) ComCommand.LocateElement:
					m_ProductParentFormUIModel.ExecuteCommand(CommandType.LocateElement, new ElementIdentifier(elementTypeId, elementId));
					break;

				case (long) ComCommand.Tag:
					// Tag, Flag, Tag2 and Flag2 send an object array of type id, element id and
					// this instance, which implements IWin32Window and IUserInterface.
					m_ProductParentFormUIModel.ExecuteCommand(CommandType.Tag, new object[]{elementTypeId, elementId, this});
					break;

				case (long) ComCommand.Flag:
					m_ProductParentFormUIModel.ExecuteCommand(CommandType.Flag, new object[]{elementTypeId, elementId, this});
					break;

				case (long) ComCommand.ReverseStartStopNodes:

					// Reads the pipe's current topology start and stop node ids from the
					// "IdahoPipe" element manager's HMIDataSetTopology fields.
					IDomainProject domainProject = (IDomainProject) ProductApplicationModel.ProjectManager.CurrentProject;
					IDomainDataSet domainDataSet = domainProject.DomainDataSet;
					IDomainElementManager pipeElementManager = domainDataSet.DomainElementManager("IdahoPipe");
					
					Syrofen.Support.Support.IField startnodeField = pipeElementManager.DomainElementField("HMITopologyStartNodeID", "HMIDataSetTopology");
					Syrofen.Support.Support.IField stopnodeField = pipeElementManager.DomainElementField("HMITopologyStopNodeID", "HMIDataSetTopology");
					object startnode = startnodeField.GetValue(elementId);
					object stopnode = stopnodeField.GetValue(elementId);

					// A missing or non-int value becomes 0. For example, a null start node gives
					// 0, and the method returns false without calling the domain manager.
					int startNodeId = (startnode is int) ? (int) startnode : 0;
					int stopNodeId = (stopnode  is int) ? (int) stopnode  : 0;

					if (startNodeId == 0 || stopNodeId == 0)
					{
						return false;
					}
					// Each node's element type id is looked up so the node can be identified by
					// type and id.
					int startNodeTypeId = domainDataSet.DomainElementTypeID(startNodeId);		
					int stopNodeTypeId = domainDataSet.DomainElementTypeID(stopNodeId);
                    
                    ElementIdentifier newstartElementId = new ElementIdentifier(startNodeTypeId, startNodeId);
					ElementIdentifier newstopElementId = new ElementIdentifier(stopNodeTypeId, stopNodeId);
					element = new ElementIdentifier(elementTypeId, elementId);
					// Passes the pipe, then its current start node, then its current stop node, in
					// that order, to the domain manager together with the current project.
					ProductParentFormModel.LayoutController.DomainManager.ReverseStartStopNodes(element, newstartElementId, newstopElementId, (ILabeledElementDomainProject) domainProject);
					break;

				case (long) ComCommand.Inspector:
			        // These viewer commands wrap only elementId in CurvePlotRequestedEventArgs;
			        // elementTypeId is not passed.
			        m_ProductParentFormUIModel.ExecuteCommand(CommandType.Inspector, new CurvePlotRequestedEventArgs(elementId));
					break;

				case (long) ComCommand.OpenTrace:
			        m_ProductParentFormUIModel.ExecuteCommand(CommandType.OpenTrace, new CurvePlotRequestedEventArgs(elementId));
					break;

				case (long) ComCommand.OpenFireFlow:
					this.m_ProductParentFormUIModel.ExecuteCommand(CommandType.OpenFireFlow, new CurvePlotRequestedEventArgs(elementId));
					break;

                case (long) ComCommand.OpenSequenceManager:
					this.m_ProductParentFormUIModel.ExecuteCommand(CommandType.OpenSequenceManager, new CurvePlotRequestedEventArgs(elementId));
					break;

                case (long) ComCommand.QuickGraphView:
			        m_ProductParentFormUIModel.ExecuteCommand(CommandType.QuickGraphView, new CurvePlotRequestedEventArgs(elementId));
					break;

                case (long) ComCommand.OpenPumpPerformance:
			        m_ProductParentFormUIModel.ExecuteCommand(CommandType.OpenPumpPerformance, new CurvePlotRequestedEventArgs(elementId));
                    break;

                case (long) ComCommand.OpenPumpPerformanceStudy:
					// Pump performance studies are opened through the water action factory instead
					// of a UI model command.
					ApplicationModel.GetActionFactory<WaterActionFactory>().GetOpenPerformanceStudyAction(elementId).Execute();
					break;
	            	
				case (long) ComCommand.ScanFailures:
					// ScanFailures is sent only the element type id.
					this.m_ProductParentFormUIModel.ExecuteCommand(CommandType.ScanFailures, elementTypeId);
					break;

				case (long) ComCommand.Tag2:
					this.m_ProductParentFormUIModel.ExecuteCommand(CommandType.Tag2, new object[]{elementTypeId, elementId, this});
					break;

				case (long) ComCommand.Flag2:
					this.m_ProductParentFormUIModel.ExecuteCommand(CommandType.Flag2, new object[]{elementTypeId, elementId, this});
					break;

                    
                case (long) ComCommand.TraceResults:
                    // TraceResults is sent only the element id, without event args.
                    this.m_ProductParentFormUIModel.ExecuteCommand(CommandType.TraceResults, elementId);
					break;
			}
			
        	
			return ret;
		}
		/// <summary>
		/// Delegates to the two-argument overload, always passing true as the second argument.
		/// </summary>
		public bool ImportDatabase(string aFilename)
		{
			return ImportDatabase(aFilename, true);
		}
    }

}
