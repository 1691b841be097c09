using System;
using System.Windows.Forms;

using Syrofen.Framework.Application;
using Syrofen.Framework.Windows.Forms.Library;
using Syrofen.Support.User;
using StoredResponseMessageBox = Syrofen.Framework.Windows.Forms.Forms.StoredResponseMessageBox;

namespace Syrofen.Idaho.AutoCAD
{
    // Summary:
    //    This class handles the user interface.
    public partial class ApplicationManager : IWin32Window, IUserInterface, IDisposable, IStoredResponseMessageQuestionHandler, IMessageQuestionHandler, IMessageHandler
    {
        /// <summary>
        /// Presents a message box with the given question, caption, and allowCancel status.
        /// </summary>
        /// <param name="question">The question being asked.</param>
        /// <param name="caption">The caption being shown in the message box.</param>
        /// <param name="allowCancel">Whether or not the user should be allowed to cancel.</param>
        /// <returns></returns>
        public MessageHandlerResult ShowQuestion(PromptKey key, MessageHandlerResult defaultResult, string question, string caption, bool allowCancel)
        {

            // The stored-response box works in DialogResult, so the caller's default is converted
            // first and the answer converted back on return.
            DialogResult defaultDialogResult = StoredResponseMessageBox.ConvertMessageHandlerResultToDialogResult(defaultResult);
            DialogResult result;

            // Both branches make the same call, so allowCancel has no effect on the buttons or the
            // result in this overload.
            if (allowCancel)
            {
                result = MessageBoxLibrary.ShowStoredResponseMessageBox(key, defaultDialogResult, null, question, caption);
            }
            else
            {
                result = MessageBoxLibrary.ShowStoredResponseMessageBox(key, defaultDialogResult, null, question, caption);
            }
            

            // Whatever DialogResult the box returns, remembered or freshly chosen, is mapped back
            // to a MessageHandlerResult here.
            return StoredResponseMessageBox.ConvertDialogResultToMessageHandlerResult( result );
        }

        /// <summary>
        /// Version of ShowQuestion that doesn't use stored response
        /// </summary>
        /// <param name="question"></param>
        /// <param name="caption"></param>
        /// <param name="allowCancel"></param>
        /// <returns></returns>
        public MessageHandlerResult ShowQuestion(string question, string caption, bool allowCancel)
        {
            DialogResult result;
            // Cancel is offered only when allowCancel is true; otherwise the user sees just Yes
            // and No.
            MessageBoxButtons allowCancelMessageBoxButtons = (allowCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo);
            result = MessageBox.Show(this, question, caption, allowCancelMessageBoxButtons, MessageBoxIcon.Question);
            // Only Yes counts as success. No, Cancel and closing the box all come back as
            // CommandCanceled, so callers cannot tell a refusal from a cancel.
            switch (result)
            {
                case DialogResult.Yes: 
                    return MessageHandlerResult.CommandSucceeded;
                case DialogResult.No:
                    return MessageHandlerResult.CommandCanceled;
                default:
                    return MessageHandlerResult.CommandCanceled;
            }
        }
        
        /// <summary>
        /// The caption comes from GetText("Problem"), so it follows the localized text. The box is
        /// owned by this window.
        /// </summary>
        public void ShowWarning(string astringMessage)
        {
            MessageBox.Show(this, astringMessage, GetText("Problem"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
