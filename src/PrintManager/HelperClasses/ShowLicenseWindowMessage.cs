/*
 * Defines message objects that ask a receiver to show a license window or a dialog, and carry the
 * data needed to build it. Apart from NewVersionAvailableMessage, each one derives from
 * MessageBase. Each of these sets its data once in the constructor and exposes it through get-only
 * properties, so a message cannot change after it is sent. The generic dialog messages also carry
 * an Action of TCallbackParametr, which lets the receiver pass a result back to the code that
 * built the message.
 */
using GalaSoft.MvvmLight.Messaging;
using MelnoLia.MvvmLight.Messaging;
using System;

namespace PrintManager.HelperClasses
{

    /// <summary>
    /// Pairs a view model object with one of the four license window kinds; both properties have
    /// private setters and are set only by the constructor.
    /// </summary>
    internal class ShowLicenseWindowMessage : MessageBase
    {
        public ShowLicenseWindowMessage(Object viewModel, LicenseWindowTypes type)
        {
            ViewModel = viewModel;
            Type = type;
        }

        /// <summary>
        /// Nested inside the message class, so outside code names it
        /// ShowLicenseWindowMessage.LicenseWindowTypes.
        /// </summary>
        public enum LicenseWindowTypes
        {
            Activation,
            Deactivation,
            Refresh,
            Renew
        }

        public Object ViewModel { get; private set; }
        public LicenseWindowTypes Type { get; private set; }
    }

    /// <summary>
    /// It has no base class and no constructor, and Content is read-write, so it is filled in by an
    /// object initializer and can still be changed afterwards.
    /// </summary>
    internal class NewVersionAvailableMessage
    {
        public object Content { get; set; }
    }

    /// <summary>
    /// Content is typed as object, so any value can be passed. Neither argument is checked, so a
    /// null callback is stored as given.
    /// </summary>
    internal class ShowContnetDialogMessage<TCallbackParametr> : MessageBase
    {
        private readonly Object content;
        private readonly Action<TCallbackParametr> callback;

        public ShowContnetDialogMessage(Object content, Action<TCallbackParametr> callback)
        {
            this.content = content;
            this.callback = callback;
        }

        public Object Content
        {
            get { return content; }
        }

        public Action<TCallbackParametr> Callback
        {
            get { return callback; }
        }
    }

    internal class ShowMessageDialogMessage<TCallbackParametr> : MessageBase
    {
        private readonly string title;
        private readonly string message;
        private readonly string okButtonText;
        private readonly string negativeButtonText;
        private readonly string firstAuxiliaryButton;
        private readonly Action<TCallbackParametr> callback;

        /// <summary>
        /// All six arguments are stored as given with no checks, so a null title, button text or
        /// callback reaches the receiver as null.
        /// </summary>
        public ShowMessageDialogMessage(string title, string message, string okButtonText, string negativeButtonText, string firstAuxiliaryButton, Action<TCallbackParametr> callback)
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

    /// <summary>
    /// Same shape as ShowMessageDialogMessage, without the auxiliary button text.
    /// </summary>
    internal class ShowInputDialogMessage<TCallbackParametr> : MessageBase
    {
        private readonly string title;
        private readonly string message;
        private readonly string okButtonText;
        private readonly string negativeButtonText;
        private readonly Action<TCallbackParametr> callback;

        public ShowInputDialogMessage(string title, string message, string okButtonText, string negativeButtonText, Action<TCallbackParametr> callback)
        {
            this.title = title;
            this.message = message;
            this.okButtonText = okButtonText;
            this.negativeButtonText = negativeButtonText;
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

        public Action<TCallbackParametr> Callback
        {
            get { return callback; }
        }
    }
}
