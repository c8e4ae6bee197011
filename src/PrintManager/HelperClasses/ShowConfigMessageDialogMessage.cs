/*
 * Immutable message carrying a dialog's title, text, button captions and a callback for the user's
 * choice. It is sent through MvvmLight's messenger, and the receiving window builds the dialog
 * from these values. The window then hands the result to Callback. A null caption leaves that
 * button out of the dialog.
 */
using System;
using GalaSoft.MvvmLight.Messaging;

namespace PrintManager.HelperClasses
{
    internal class ShowConfigMessageDialogMessage<TCallbackParametr> : MessageBase
    {
        private readonly string title;
        private readonly string message;
        private readonly string okButtonText;
        private readonly string negativeButtonText;
        private readonly string firstAuxiliaryButton;
        /// <summary>
        /// Invoked with the dialog result; the settings window uses MessageDialogResult as
        /// TCallbackParametr.
        /// </summary>
        private readonly Action<TCallbackParametr> callback;

        public ShowConfigMessageDialogMessage(string title, string message, string okButtonText, string negativeButtonText, string firstAuxiliaryButton, Action<TCallbackParametr> callback)
        {
            this.title = title;
            this.message = message;
            this.okButtonText = okButtonText;
            this.negativeButtonText = negativeButtonText;
            this.firstAuxiliaryButton = firstAuxiliaryButton;
            this.callback = callback;
        }

        public string Message
        {
            get { return message; }
        }

        public string Title
        {
            get { return title; }
        }

        public string OkButtonText
        {
            get { return okButtonText; }
        }

        public string NegativeButtonText
        {
            get { return negativeButtonText; }
        }

        public string FirstAuxiliaryButton
        {
            get { return firstAuxiliaryButton; }
        }

        public Action<TCallbackParametr> Callback
        {
            get { return callback; }
        }
    }
}
