// Stand-in for the application framework's support layer: the UI event contracts and event
// arguments (Syrofen.Framework.Support), fields, colours, the text table, id collections, message
// handler contracts, the Win32 wrapper and the data-source helpers (Syrofen.Support.*).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Syrofen.Framework.Application;
using Syrofen.Support.Support;

namespace Syrofen.Framework.Support
{
    public interface IFrameworkUIEvents
    {
        void OnNotifyUI(int commandId);
        void ShowDockingWindow(int dockingManagerTypeId);
        void StartProjectEventChannel();
        void EndProjectEventChannel();
    }

    public interface IUndoableActionEvents
    {
        void OnAction();
        void OnUndoAction();
        void OnRedoAction();
        void OnActionCompleted();
    }

    public delegate void DomainSelectionChangedHandler(object sender, DomainSelectionChangedEventArgs e);

    public class DomainSelectionChangedEventArgs : EventArgs
    {
        public DomainSelectionChangedEventArgs(SelectionSetItemCollection selectionSetItems)
        {
            SelectionSetItems = selectionSetItems;
        }

        public SelectionSetItemCollection SelectionSetItems { get; private set; }
    }

    public class SelectionSetItem
    {
        public SelectionSetItem(int elementTypeId, HmIDCollection ids)
        {
            ElementTypeId = elementTypeId;
            Ids = ids;
        }

        public int ElementTypeId { get; private set; }
        public HmIDCollection Ids { get; private set; }

        public override string ToString()
        {
            return ElementTypeId + ":" + CallLog.Format(Ids);
        }
    }

    public class SelectionSetItemCollection : List<SelectionSetItem>
    {
    }

    public delegate void ScenarioManagerChangeHandler(object sender, ScenarioChangedEventArgs e);

    public class ScenarioChangedEventArgs : EventArgs
    {
        public ScenarioChangedEventArgs(ScenarioChangeType scenarioChangeType)
        {
            ScenarioChangeType = scenarioChangeType;
        }

        public ScenarioChangeType ScenarioChangeType { get; private set; }
    }

    public enum ScenarioChangeType
    {
        ScenarioActiveChanged,
    }

    public delegate void ActiveSelectionChangedEventHandler(object sender, ActiveSelectionChangedEventArgs e);

    public class ActiveSelectionChangedEventArgs : EventArgs
    {
        public ActiveSelectionChangedEventArgs(bool ensureVisible)
        {
            EnsureVisible = ensureVisible;
        }

        public bool EnsureVisible { get; private set; }
    }

    public delegate void SearchResultsChangedHandler(object sender, SearchResultsChangedEventArgs e);

    public class SearchResultsChangedEventArgs : EventArgs
    {
        public SearchResultsChangedEventArgs(bool ensureVisible)
        {
            EnsureVisible = ensureVisible;
        }

        public bool EnsureVisible { get; private set; }
    }

    public delegate void ShowDockingManagerRequestedHandler(object sender, DockingManagerEventArgs e);

    public class DockingManagerEventArgs : EventArgs
    {
        public DockingManagerEventArgs(DockingManagerType dockingManagerType)
        {
            DockingManagerType = dockingManagerType;
        }

        public DockingManagerType DockingManagerType { get; private set; }
    }
}

namespace Syrofen.Support.Support
{
    public interface IField
    {
        object GetValue(int id);
        IDictionary GetValues();
    }

    public struct DrawingColor
    {
        public DrawingColor(int red, int green, int blue)
            : this()
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public int Red { get; private set; }
        public int Green { get; private set; }
        public int Blue { get; private set; }
    }

    /// <summary>
    /// Looks texts up by key in the text table, one key=text line each, that ships beside the
    /// main assembly. A key the table does not hold gives the key back.
    /// </summary>
    public class TextManager
    {
        public const string TableFileName = "TextTable.txt";

        private static TextManager current;
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        private TextManager(string tablePath)
        {
            foreach (string line in File.ReadAllLines(tablePath))
            {
                int separator = line.IndexOf('=');
                if (separator > 0)
                    texts[line.Substring(0, separator)] = line.Substring(separator + 1);
            }
        }

        public static TextManager Current
        {
            get
            {
                return current ?? (current = new TextManager(Path.Combine(Path.GetDirectoryName(typeof(TextManager).Assembly.Location), TableFileName)));
            }
        }

        public string this[string key]
        {
            get
            {
                string text;
                return texts.TryGetValue(key, out text) ? text : key;
            }
        }

        public string this[string key, params string[] args]
        {
            get { return string.Format(this[key], args); }
        }
    }

    public class HmIDCollection : List<int>
    {
        public HmIDCollection(int capacity)
            : base(capacity)
        {
        }
    }
}

namespace Syrofen.Support.User
{
    public interface IMessageHandler
    {
    }

    public interface IMessageQuestionHandler
    {
    }

    public interface IStoredResponseMessageQuestionHandler
    {
    }

    public enum PromptKey
    {
        CreateScenario,
    }

    public enum MessageHandlerResult
    {
        CommandSucceeded,
        CommandCanceled,
    }
}

namespace Syrofen.Support.Win32Api
{
    public static class User32Dll
    {
        /// <summary>
        /// The Win32 PostMessage places the message in the queue of the thread that owns hWnd and
        /// returns without waiting for it to be handled; this stub makes no Win32 call of its own.
        /// Instead it passes its arguments to CallLog.Call and casts whatever that returns to bool.
        /// </summary>
        public static bool PostMessage(IntPtr hWnd, uint msg, UIntPtr wParam, IntPtr lParam)
        {
            return (bool)CallLog.Call("PostMessage", hWnd, msg, wParam, lParam);
        }
    }
}

namespace Syrofen.Support.Diagnostics
{
    public interface IProcessInProgressEx
    {
    }
}

namespace Syrofen.Support.Library
{
    public enum ConnectionType
    {
        SQLite,
    }

    public static class DomainApplicationModel
    {
        public static string GetCurrentDatabaseFileExtension()
        {
            return "sqlite";
        }

        public static ConnectionType GetDataSourceConnectionType()
        {
            return ConnectionType.SQLite;
        }

        public static string GetDatabaseFileExtensionsFilter()
        {
            return "*.sqlite;*.mdb";
        }
    }
}

namespace Syrofen.Support.Tests
{
    public enum HmiProductBeta
    {
        Water,
    }
}

namespace Syrofen.Support.ThirdPartyToolkit
{
    public enum GraphicalHelpType
    {
        Help,
        Quick,
        Videos,
        TechnicalReferences,
        Updates,
        CommunitySupport,
        Welcome,
        Learn,
        Support,
    }
}
