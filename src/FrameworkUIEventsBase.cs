using System.Runtime.Remoting;

using Syrofen.Framework.Support;

namespace Syrofen.Idaho.AutoCAD
{
    /// <summary>
    /// Base for objects that receive UI notifications from the framework. Subclasses must implement
    /// every member, since this class holds no state.
    /// </summary>
    public abstract class FrameworkUIEventsBase : IFrameworkUIEvents
    {
        // Summary:
        //    Initializes an instance of the FrameworkUIEventsBase class.
        //
        //
        public FrameworkUIEventsBase()
        {
            
        }
        
        /// <summary>
        /// commandId is expected to be one of the NotifyUICmdId values.
        /// </summary>
        public abstract void OnNotifyUI(int commandId);

        public abstract void ShowDockingWindow(int dockingManagerTypeId);

        // Summary:
        //    Indicates the start of the event channel.
        //
        //
        public abstract void StartProjectEventChannel();

        // Summary:
        //    Indicates the end of the event channel.
        //
        //
        public abstract void EndProjectEventChannel();        
    }
}
