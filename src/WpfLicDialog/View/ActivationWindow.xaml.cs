/*
 * Code-behind for the activation window: it sets its data context from a view model, closes itself
 * when a close message arrives on the default messenger, and shows an error box when an
 * unable-to-open-file message arrives. Close requests are received both without a token and, when
 * a view model is given, under that view model's close token. Both routes use one handler, which
 * the isClosing flag guards.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GalaSoft.MvvmLight.Messaging;
using MelnoLia.MvvmLight.Messaging;
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using MelnoLia.Wpf;
using WpfLicDialog.Messaging;
using WpfLicDialog.Properties;
using WpfLicDialog.ViewModel;

namespace WpfLicDialog.View
{
    internal partial class ActivationWindow
    {
        #region Construction & Cleaning Up

        public ActivationWindow()
        {
            InitializeComponent();

            Messenger.Default.Register<CloseWindowMessage>(this, OnCloseWindowMessage);
            Messenger.Default.Register<UnableToOpenFileMessage>(this, OnUnableToOpenFileMessage);
        }

        /// <summary>
        /// SetDataContext enables the close button for a non-null view model, but the next call
        /// disables it again, so after construction it is always disabled.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        [SuppressMessage("Microsoft.Security", "CA2107:ReviewDenyAndPermitOnlyUsage")]
        public ActivationWindow(ActivationViewModel viewModel)
            : this()
        {
            SetDataContext(viewModel);
            this.DisableCloseButton();
            // The view model sends its close message with its own token.
            if (viewModel != null)
                Messenger.Default.Register<CloseWindowMessage>(this, viewModel.CloseWindowToken.Token, OnCloseWindowMessage);
        }

        #endregion

        public void SetDataContext(Object viewModel)
        {
            if (viewModel != null)
            {
                DataContext = viewModel;
                this.EnableCloseButton();
            }
            else
            {
                this.DisableCloseButton();
            }
        }

        public string activateWindowUnableToOpenFile
        {
            // Looks only in this window's own Resources dictionary; a missing key or a value that
            // is not a string gives null.
            get { return Resources[@"activateWindowUnableToOpenFile"] as string; }
        }

        public string activateWindowErrorCaption
        {
            get { return Resources[@"activateWindowErrorCaption"] as string; }
        }

        private bool isClosing;

        /// <summary>
        /// Closing runs CommandWindowClosing, which may send the close message again.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Set before base.OnClosing, so the flag is already true while Closing handlers run;
            // nothing here clears it.
            isClosing = true;
            base.OnClosing(e);
        }

        private void OnCloseWindowMessage(CloseWindowMessage message)
        {
            // WPF throws if Close is called on a window that is already closing, so a close
            // message received then is ignored. Invoke runs Close on the window's thread, whatever
            // thread sent the message.
            if (!isClosing)
                Dispatcher.Invoke(Close);
        }

        private void OnUnableToOpenFileMessage(UnableToOpenFileMessage message)
        {
            Dispatcher.Invoke(() => MessageBox.Show(this, activateWindowUnableToOpenFile, activateWindowErrorCaption, MessageBoxButton.OK, MessageBoxImage.Error));
        }
    }
}
