/*
 * Main window that turns messenger messages and view model events into MahApps dialogs and
 * windows. The constructor registers handlers for license, new version, content, message and input
 * messages. It also rewires the settings and close events whenever the DataContext changes to
 * another MainViewModel. The message and input handlers await the dialog and pass its result to
 * the callback carried by the message. Content messages show a custom dialog holding the message
 * content.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using GalaSoft.MvvmLight.Messaging;
using MelnoLia.Wpf;
using PrintManager.HelperClasses;
using PrintManager.ViewModel;

namespace PrintManager.View
{
    internal partial class MainWindow : MetroWindow
    {

        public MainWindow()
        {
            Messenger.Default.Register<ShowLicenseWindowMessage>(this, showLicenseWindow);
            Messenger.Default.Register<NewVersionAvailableMessage>(this, onNewVersionAvailable);
            Messenger.Default.Register<ShowContnetDialogMessage<string>>(this, onShowContentDialog);
            Messenger.Default.Register<ShowMessageDialogMessage<MessageDialogResult>>(this, onShowMessageDialog);
            Messenger.Default.Register<ShowInputDialogMessage<string>>(this, onShowInputDialog);

            // Handlers move from the old view model to the new one, so a replaced view model can
            // no longer open settings or close this window.
            DataContextChanged += (s, e) =>
            {
                if (e.OldValue is MainViewModel oldViewModel)
                {
                    oldViewModel.OnShowSettingsWindow -= MainWindow_OnShowSettingsWindow;
                    oldViewModel.OnCloseRequest -= MainWindow_OnCloseRequest;
                }

                if (e.NewValue is MainViewModel viewModel)
                {
                    viewModel.OnShowSettingsWindow += MainWindow_OnShowSettingsWindow;
                    viewModel.OnCloseRequest += MainWindow_OnCloseRequest;
                }
            };

            InitializeComponent();
        }

        private void MainWindow_OnShowSettingsWindow(object sender, EventArgs e)
        {
            // The settings window is owned by this window and shown modally, so this handler
            // returns only after the settings window closes.
            SettingsView mainSettingView = new SettingsView { Owner = this };
            mainSettingView.ShowDialog();
        }

        private void showLicenseWindow(ShowLicenseWindowMessage message)
        {
            // The grid is cleared only when an element named statemarkGrid exists and is a Grid;
            // otherwise nothing happens.
            if (this.FindName("statemarkGrid") is Grid)
            {
                var stateMArkGrid = (Grid)this.FindName("statemarkGrid");

                stateMArkGrid.Children.Clear();
            }
        }

        private void MainWindow_OnCloseRequest(object sender, EventArgs e)
        {
            this.Close();
        }

        private void centerMainWindow()
        {
            // Centers on the primary screen: with a screen height of 1040 and a window height of
            // 600, Top is 520 - 300 = 220.
            this.Top = (SystemParameters.FullPrimaryScreenHeight / 2) - (this.Height / 2);
            this.Left = (SystemParameters.FullPrimaryScreenWidth / 2) - (this.Width / 2);
        }

        async void showMessageDialog(string title, string message, string okButtonText, string negativeButtonText, string firstAuxiliaryButton, Action<MessageDialogResult> callback)
        {
            var metroDialogSettings = new MetroDialogSettings
            {
                AffirmativeButtonText = okButtonText,
                NegativeButtonText = negativeButtonText,
                FirstAuxiliaryButtonText = firstAuxiliaryButton
            };

            // The auxiliary button appears only when its text is not blank; otherwise the dialog
            // offers just the affirmative and negative buttons.
            var option = MessageDialogStyle.AffirmativeAndNegative;
            if (!string.IsNullOrWhiteSpace(firstAuxiliaryButton))
                option = MessageDialogStyle.AffirmativeAndNegativeAndSingleAuxiliary;

            // Because the method is async void, the caller returns at once, and callback gets the
            // result only after the user closes the dialog.
            var result = await this.ShowMessageAsync(title, message, option, metroDialogSettings);


            callback(result);
        }

        async void showContentMessage(object content, Action<string> callback)
        {
            var customDialog = new CustomDialog();

            // The message's content object becomes the body of a plain custom dialog.
            customDialog.Content = content;

            await this.ShowMetroDialogAsync(customDialog);
        }

        async void showInputDialog(string title, string message, string okButtonText, string negativeButtonText, Action<string> callback)
        {
            var metroDialogSettings = new MetroDialogSettings
            {
                AffirmativeButtonText = okButtonText,
                NegativeButtonText = negativeButtonText

            };

            // The text entered by the user is handed to callback once the dialog ends.
            var result = await this.ShowInputAsync(title, message, metroDialogSettings);
            callback(result);
        }

        private void MainWindow_OnLoaded(object sender, RoutedEventArgs e) 
        {
            App.AppLogger.Trace("MainWindow - loaded");

            return;
        }

        private void MainWindow_OnClosing(object sender, CancelEventArgs e)
        {
            App.AppLogger.Debug("MainWindow is closing.");
        }


        void showUpdatesNotification(object sender, MouseButtonEventArgs args)
        {
            if (this.FindName("closemask") is FrameworkElement closeMask)
            {
                // The mask is twice the window's size and shifted up and left by half of it, so it
                // overhangs every edge by half the window's size. An 800 by 600 window gets a 1600
                // by 1200 mask at margin -400, -300.
                closeMask.Width = this.Width * 2;
                closeMask.Height = this.Height * 2;
                closeMask.Margin = new Thickness(-this.Width / 2, -this.Height / 2, 0, 0);

                closeMask.Visibility = Visibility.Visible;
            }

            // The notification is shown whether or not the mask element was found.
            if (this.FindName("UpdatesNotification") is UIElement updatesNotification)
                updatesNotification.Visibility = Visibility.Visible;

            return;
        }

        /// <summary>
        /// Event for newVersion Available Message
        /// </summary>
        void onNewVersionAvailable(NewVersionAvailableMessage mess)
        {
            // The new version content is shown in a custom dialog, and nothing is reported back.
            showContentMessage(mess.Content, _ => { });
        }

        /// <summary>
        /// Event for ContnetDialog Message
        /// </summary>
        void onShowContentDialog(ShowContnetDialogMessage<string> mess)
        {
            showContentMessage(mess.Content, _ => { });
        }

        /// <summary>
        /// Event for messageDialog Message
        /// </summary>
        void onShowMessageDialog(ShowMessageDialogMessage<MessageDialogResult> mess)
        {
            // The callback from the message receives the button the user chose.
            showMessageDialog(mess.Title, mess.Message, mess.OkButtonText, mess.NegativeButtonText, mess.FirstAuxiliaryButton, mess.Callback);
        }

        /// <summary>
        /// Event for inputDialog Message
        /// </summary>
        void onShowInputDialog(ShowInputDialogMessage<string> mess)
        {
            // The callback from the message receives the entered text.
            showInputDialog(mess.Title, mess.Message, mess.OkButtonText, mess.NegativeButtonText, mess.Callback);
        }     
    }
}
