using System.Runtime.Remoting;

using Syrofen.Framework.Support;

namespace Syrofen.Idaho.AutoCAD
{
    /// <summary>
    /// Base for handlers of undoable action events. Subclasses must implement all four callbacks.
    /// </summary>
    public abstract class UndoableActionEventsBase : IUndoableActionEvents
    {
        // Summary:
        //    Initializes an instance of the UndoableActionEventsBase class.
        //
        //
        public UndoableActionEventsBase()
        {
            
        }
        
        // Summary:
        //    What to do when an action has occured? Treated just like a command.
        //
        //
        public abstract void OnAction();

        /// <summary>
        /// Called when an action is undone.
        /// </summary>
        public abstract void OnUndoAction();

        public abstract void OnRedoAction();

        /// <summary>
        /// Called once an action has finished.
        /// </summary>
        public abstract void OnActionCompleted();
    }
}
