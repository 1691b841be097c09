// The CAD host example, the host's part and no more: it makes a form as the host window, the
// application's UI model and the manager, hands the manager its event sink and starts it; then
// each line is one host call with its arguments, or the application raising one of its events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using COMClient;
using Syrofen.Domain;
using Syrofen.Framework.Application;
using Syrofen.Framework.Support;
using Syrofen.Support.Support;
using Syrofen.Support.User;
using Syrofen.WaterProduct.Application;

namespace Syrofen.Idaho.AutoCAD.Host
{
    /// <summary>
    /// The host's sink for the application's events: it prints each call, and on the
    /// metafile-bounds notification exports its current view for the manager.
    /// </summary>
    public class HostEvents : FrameworkUIEventsBase
    {
        private readonly ApplicationManager manager;

        public HostEvents(ApplicationManager manager)
        {
            this.manager = manager;
            Calls = new List<string>();
            View = new RectangleF(0, 0, 1000, 750);
        }

        public List<string> Calls { get; private set; }

        /// <summary>
        /// The part of the drawing the host shows, in drawing units.
        /// </summary>
        public RectangleF View { get; set; }

        public override void OnNotifyUI(int commandId)
        {
            Record("OnNotifyUI " + (NotifyUICmdId)commandId);
            if (commandId == (int)FrameworkEvents.GetBoundsForMetaFileBoundsChange)
            {
                RectangularBoundArgs boundArgs = manager.RectangularBoundArgs;
                WindowsMetafile.WriteView(boundArgs.CreateAndGetRandomEmfFileName() + ".wmf", View);
                boundArgs.ScreenViewMinX = View.Left;
                boundArgs.ScreenViewMinY = View.Top;
                boundArgs.ScreenViewMaxX = View.Right;
                boundArgs.ScreenViewMaxY = View.Bottom;
            }
        }

        public override void ShowDockingWindow(int dockingManagerTypeId)
        {
            Record("ShowDockingWindow " + (DockingManagerType)dockingManagerTypeId);
        }

        public override void StartProjectEventChannel()
        {
            Record("StartProjectEventChannel");
        }

        public override void EndProjectEventChannel()
        {
            Record("EndProjectEventChannel");
        }

        private void Record(string call)
        {
            Calls.Add(call);
            Console.WriteLine("host: " + call);
        }
    }

    public class CadHost : IDisposable
    {
        public CadHost()
        {
            Window = new Form { Text = "CAD host" };
            Model = new WaterProductParentFormUIModel { DrawingBounds = new RectangleF(200, 150, 400, 300) };
            Manager = new IdahoApplicationManager(Window.Handle);
            Events = new HostEvents(Manager);
            Manager.FrameworkUIEvents = Events;
            Manager.Start(Model);
        }

        public Form Window { get; private set; }
        public WaterProductParentFormUIModel Model { get; private set; }
        public IdahoApplicationManager Manager { get; private set; }
        public HostEvents Events { get; private set; }

        private WaterProductParentFormModel ParentFormModel
        {
            get { return Model.IdahoParentFormModel; }
        }

        public void Dispose()
        {
            Manager.Dispose();
            Window.Dispose();
        }

        /// <summary>
        /// Runs one line and returns what the call gave back.
        /// </summary>
        public object Run(string line)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string rest = string.Join(" ", words.Skip(1));
            long id;
            if (long.TryParse(words[0], out id))
                return Manager.ExecuteCommandById(id);

            switch (words[0])
            {
                case "element":
                    return Manager.ExecuteCommandByElement(long.Parse(words[1]), int.Parse(words[2]), int.Parse(words[3]));
                case "elements":
                    return Manager.ExecuteCommandByElements(long.Parse(words[1]), ElementTable(long.Parse(words[1]), words.Skip(2)));
                case "new":
                    return Manager.NewProject(rest);
                case "open":
                    return Manager.OpenProject(rest);
                case "untitled":
                    Manager.NewUntitledProject();
                    return ParentFormModel.CurrentProject;
                case "saveas":
                    return Manager.SaveAs();
                case "opendialog":
                    string chosenPath;
                    return Manager.OpenProjectDialog(out chosenPath) + " " + chosenPath;
                case "current":
                    Manager.SetCurrentProject(OpenProject(rest));
                    return ParentFormModel.CurrentProject;
                case "close":
                    Manager.CloseProject(OpenProject(rest));
                    return Manager.ProjectCount();
                case "closecurrent":
                    Manager.CloseCurrentProject();
                    return Manager.ProjectCount();
                case "count":
                    return Manager.ProjectCount();
                case "closeui":
                    Manager.CloseUIModel();
                    return null;
                case "import":
                    return Manager.ImportDatabase(rest);
                case "oldopen":
                    return Manager.OpenOldVersionFile(rest);
                case "gems":
                    return Manager.FeatureIdFromGEMS(int.Parse(words[1]));
                case "oldfinish":
                    return Manager.FinishOldVersionFileOpen();
                case "choose":
                    return Manager.getValidFileName(long.Parse(words[1])) + " " + Manager.inputFileName;
                case "input":
                    Manager.inputFileName = rest;
                    return rest;
                case "select":
                    Manager.ElementSelected(int.Parse(words[1]), int.Parse(words[2]));
                    return Manager.PropertyGridUserControl.PropertyGridControl.ElementEditorModel;
                case "panel":
                    Manager.ActivateUserControlProxy((int)Enum.Parse(typeof(UserControlProxy), words[1], true));
                    return null;
                case "question":
                    return Manager.ShowQuestion(rest, "Question", true);
                case "stored":
                    return Manager.ShowQuestion(PromptKey.CreateScenario, MessageHandlerResult.CommandCanceled, rest, "Question", true);
                case "warning":
                    Manager.ShowWarning(rest);
                    return null;
                case "error":
                    Manager.ShowApplicationError(new Syrofen.Framework.HmiStartUpException(rest, "Start-up error"));
                    return null;
                case "text":
                    return Manager.GetText(words[1], words.Skip(2).ToArray());
                case "check":
                    return Manager.CheckAndShowLastProductSavedMessage();
                case "options":
                    return string.Format("AutoRefresh={0} DrawingOptions={1} InactiveTopologyColor={2} DisplayInactiveTopology={3}",
                        Manager.AutoRefresh, Manager.DrawingOptions, Manager.InactiveTopologyColor, Manager.DisplayInactiveTopology);
                case "autorefresh":
                    Manager.AutoRefresh = words[1] == "on";
                    return Manager.AutoRefresh;
                case "closing":
                    Manager.ModelessFormClosing();
                    return null;
                case "raise":
                    Raise(words[1], words.Skip(2).ToArray());
                    return null;
                case "result":
                    CallLog.SetResult(words[1], Value(words[2]));
                    return null;
                case "field":
                    CurrentDataSet.FieldManager[words[1]].SetValue(int.Parse(words[2]), Value(string.Join(" ", words.Skip(3))));
                    return null;
                case "hidden":
                    CurrentDataSet.HiddenSubSchemas.Add(new DomainDataSetType(rest));
                    return null;
                default:
                    throw new ArgumentException("unknown line: " + line);
            }
        }

        /// <summary>
        /// The table the manager expects for a multi-element command: for the selection-set and
        /// plot commands the ids under GraphicalObjects, else element id to element type id.
        /// </summary>
        private static Hashtable ElementTable(long commandId, IEnumerable<string> elements)
        {
            Hashtable table = new Hashtable();
            if (commandId == 5016 || commandId == 6159 || commandId == 5021)
            {
                HmIDCollection ids = new HmIDCollection(0);
                ids.AddRange(elements.Select(int.Parse));
                table[DomainElementType.GraphicalObjects] = ids;
                return table;
            }
            foreach (string element in elements)
            {
                string[] pair = element.Split(':');
                table[int.Parse(pair[0])] = int.Parse(pair[1]);
            }
            return table;
        }

        private void Raise(string applicationEvent, string[] args)
        {
            switch (applicationEvent)
            {
                case "selection":
                    SelectionSetItemCollection items = new SelectionSetItemCollection();
                    if (args.Length == 2)
                    {
                        HmIDCollection ids = new HmIDCollection(1) { int.Parse(args[1]) };
                        items.Add(new SelectionSetItem(int.Parse(args[0]), ids));
                    }
                    ParentFormModel.DomainSelectionEventChannel.NotifySelectionChanged(items);
                    break;
                case "project":
                    ParentFormModel.ProjectEventChannel.NotifyProjectChanged();
                    break;
                case "scenario":
                    ParentFormModel.ScenarioEventChannel.NotifyScenarioChanged(ScenarioChangeType.ScenarioActiveChanged);
                    break;
                case "application":
                    ParentFormModel.ApplicationEventChannel.NotifyApplicationChanged((ApplicationChangeType)Enum.Parse(typeof(ApplicationChangeType), args[0], true));
                    break;
                case "activeselection":
                    ParentFormModel.ActiveSelectionEventChannel.NotifyActiveSelectionChanged(true);
                    break;
                case "searchresults":
                    ParentFormModel.SearchResultsEventChannel.NotifySearchResultsChanged(true);
                    break;
                case "docking":
                    ParentFormModel.ShowDockingManagerRequestedEventChannel.NotifyShowDockingManagerRequested((DockingManagerType)Enum.Parse(typeof(DockingManagerType), args[0], true));
                    break;
                case "layer":
                    Manager.LayerControl.SelectLayerDefinition("layer " + string.Join(" ", args));
                    break;
                default:
                    throw new ArgumentException("unknown event: " + applicationEvent);
            }
        }

        private DomainDataSet CurrentDataSet
        {
            get { return (DomainDataSet)((IDomainProject)ParentFormModel.CurrentProject).DomainDataSet; }
        }

        private IProject OpenProject(string path)
        {
            return ParentFormModel.IdahoApplicationModel.ProjectManager.FindAlreadyOpen(path);
        }

        private static object Value(string text)
        {
            bool flag;
            int number;
            if (bool.TryParse(text, out flag))
                return flag;
            if (int.TryParse(text, out number))
                return number;
            return text;
        }
    }
}
