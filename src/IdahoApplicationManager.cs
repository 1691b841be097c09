using System;

using Syrofen.Drawing;
using Syrofen.Framework.Application;
using System.Windows.Forms;

namespace Syrofen.Idaho.AutoCAD
{
    /// <summary>
    /// Adds the metafile copy command on top of the base manager and passes every other id through
    /// unchanged.
    /// </summary>
    public class IdahoApplicationManager : ApplicationManager 
    {
        /// <summary>
        /// The same value as the kCopyMetafile command id. Changing it here without the sender
        /// stops the metafile command from being caught.
        /// </summary>
        private const long kCopyMetafile = 4043;

        public IdahoApplicationManager(IntPtr windowHandle)
            : base(windowHandle)
        {            
        }

        /// Summary:
        //     This method executes custom command
        /// Anything that needs to modify the command go here
        public override bool ExecuteCommandById( long id )
        {
            bool handled = false;

            // This id is handled here and never reaches the base class.
            if( id == kCopyMetafile )
            {
                // The result is cast to bool, so a result that is not a bool throws an exception
                // instead of returning false.
                handled = (bool)m_ProductParentFormUIModel.ExecuteCommand( CommandType.CreateMetaFileFromDrawing, new GetMetafileFromBoundsCallback( CreateMetafileFromBounds ) );
            }
            else
            {
                // Every other id keeps the base behaviour, including its handled result.
                handled = base.ExecuteCommandById(id);
            }
            return handled;
        }
    }
}
