/*
 * Code-behind for the settings window. It shows dialogs requested by the view model through the
 * messenger, and closes when the view model raises OnCloseRequest. Calls from other threads are
 * re-invoked on the window's dispatcher. On closing it runs the view model's BeforeClosing, copies
 * the window position and shadow settings into Settings[0].SettingsConfig.CfgLayout, and then
 * drops both subscriptions. RestoreLayout reads those values back, keeping the position on the
 * virtual screen.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using System.Windows.Media.Effects;
using Microsoft.Win32;
using PrintManager.HelperClasses;
using PrintManager.Logic;
using PrintManager.Model;
using PrintManager.ViewModel;
using MouseButtonEventArgs = System.Windows.Input.MouseButtonEventArgs;
using MouseButtons = System.Windows.Forms.MouseButtons;
using Orientation = System.Windows.Controls.Orientation;

namespace PrintManager.View
{
    internal partial class SettingsView : MetroWindow {
        /// <summary>
        /// The logger name comes from the PrintManagerSettingsCfgCfg singleton at type
        /// initialization.
        /// </summary>
        private static readonly NLog.Logger Logger = NLog.LogManager.GetLogger(PrintManagerSettingsCfgCfg.GetInstance().LogName); //logger
        
        public SettingsView()  {
            this.InitializeComponent();
            // Receives dialog requests such as the one SettingsViewModel sends when the tree
            // selection changes.
            Messenger.Default.Register<ShowConfigMessageDialogMessage<MessageDialogResult>>(this, ShowConfigMessageDialog);
            // Subscribes only if the DataContext is already a SettingsViewModel once
            // InitializeComponent has run.
            if (DataContext is SettingsViewModel viewModel)
                viewModel.OnCloseRequest += OnCloseRequest;
        }
        private void OnCloseRequest(object sender, EventArgs eventArgs) {            
            if(this.Dispatcher.CheckAccess()) {
                SettingsViewModel vm = (SettingsViewModel) DataContext;
                this.Close();            
            }
            else 
                this.Dispatcher.Invoke(new Action(()=> OnCloseRequest(sender,eventArgs)));
        }
        private void ConfigTreeView_OnSelectedItemChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<object> e) {
            ((SettingsViewModel) DataContext).ConfigTreeViewSelectedChange(e.OldValue,e.NewValue);
        }
        /// <summary>
        /// BeforeClosing runs before the layout is saved. The close-request handler and messenger
        /// registration are then removed so the view model no longer refers to this window.
        /// </summary>
        private void SettingsView_OnClosing(object sender, System.ComponentModel.CancelEventArgs e) {
            ((SettingsViewModel) DataContext).BeforeClosing();
            SaveLayout();
            ((SettingsViewModel) DataContext).OnCloseRequest -= OnCloseRequest;
            Messenger.Default.Unregister(this);
        }
        private void RestoreLayout() {
            var cfgLayout = ((SettingsViewModel)DataContext).Settings[0].SettingsConfig.CfgLayout;
            // Example: an X of 2000 on a 1920-wide screen with an 800-wide window gives a max of
            // 1120, so Left becomes 1120. The current Left is kept only when the window is wider
            // than the screen.
            Left = Clamp(cfgLayout.X, SystemParameters.VirtualScreenLeft, SystemParameters.VirtualScreenWidth - Width, Left);
            Top = Clamp(cfgLayout.Y, SystemParameters.VirtualScreenTop, SystemParameters.VirtualScreenHeight - Height, Top);
            ((SettingsViewModel)DataContext).Settings[0].SettingsConfig.MetroWindowDropShadowEffect.ShadowDepth = cfgLayout.Depth;
            ((SettingsViewModel)DataContext).Settings[0].SettingsConfig.MetroWindowDropShadowEffect.Opacity = cfgLayout.Opacity;
            // The colour is applied only when a string was saved; ConvertFromString parses it into
            // a Color.
            if (!string.IsNullOrEmpty(cfgLayout.ShadowColor))
                ((SettingsViewModel)DataContext).Settings[0].SettingsConfig.MetroWindowDropShadowEffect.Color =
                    (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(cfgLayout.ShadowColor);
            ((SettingsViewModel)DataContext).Settings[0].SettingsConfig.MetroWindowDropShadowEffect.BlurRadius = cfgLayout.BlurRadius;
        }
        /// <summary>
        /// Reads the window's Effect, which must be a DropShadowEffect for the casts to succeed.
        /// </summary>
        private void SaveLayout() {
            ((SettingsViewModel)DataContext).Settings[0].SettingsConfig.CfgLayout.X = Left;
            ((SettingsViewModel)DataContext).Settings[0].SettingsConfig.CfgLayout.Y = Top;
            ((SettingsViewModel)DataContext).Settings[0].SettingsConfig.CfgLayout.Depth = ((DropShadowEffect)GetValue(EffectProperty)).ShadowDepth;
            ((SettingsViewModel)DataContext).Settings[0].SettingsConfig.CfgLayout.Opacity = ((DropShadowEffect)GetValue(EffectProperty)).Opacity;
            ((SettingsViewModel)DataContext).Settings[0].SettingsConfig.CfgLayout.ShadowColor =
                Utils.ColorToString(((DropShadowEffect) GetValue(EffectProperty)).Color);
            ((SettingsViewModel)DataContext).Settings[0].SettingsConfig.CfgLayout.BlurRadius = 
                        ((DropShadowEffect)GetValue(EffectProperty)).BlurRadius;
        }
        /// <summary>
        /// UpdateLayout runs first so the item containers exist and report an ActualWidth. The tree
        /// column's minimum width becomes the widest top-level item plus 26.
        /// </summary>
        private void LimitTreeWidth() {
            ConfigTreeView.UpdateLayout();
            double width = 0;
            foreach (object item in ConfigTreeView.Items) {
                TreeViewItem treeviewItem = (TreeViewItem) ConfigTreeView.ItemContainerGenerator.ContainerFromItem(item);
                if (treeviewItem.ActualWidth > width)
                    width = treeviewItem.ActualWidth;
            }
            TreeColumn.MinWidth = width + 26; // room for the expander
        }
        /// <summary>
        /// Returns fallback when the range is empty (min &gt; max), otherwise limits value to [min,
        /// max].
        /// </summary>
        private static double Clamp(double value, double min, double max, double fallback) {
                   if (min > max)
                    return fallback;
                 if (value < min)
                    return min;
                if (value > max)
                    return max;
                return value;
        }       
        /// <summary>
        /// Chooses the button layout from which captions are present. An auxiliary caption gives
        /// three buttons. A negative caption alone gives two buttons with the inverted colour
        /// scheme. With only an OK caption there is a single button. With no captions at all, the
        /// method logs and returns without a dialog or a callback. Otherwise it waits for the user
        /// and passes the result to callback.
        /// </summary>
        private async void showMessageDialog(string title, String message, string okButtonText, string negativeButtonText, string firstAuxiliaryButton, Action<MessageDialogResult> callback) {
            if(CheckAccess()) {
                // A null OK caption is replaced by "Close", which matters in the auxiliary-button
                // case.
                var metroDialogSettings = new MetroDialogSettings {
                                                                      AffirmativeButtonText = okButtonText ?? "Close",
                                                                      FirstAuxiliaryButtonText = firstAuxiliaryButton,
                                                                      AnimateShow = true,
                                                                      AnimateHide = false,
                                                                      NegativeButtonText = negativeButtonText
                                                                  };

                MessageDialogStyle style;

                if (firstAuxiliaryButton != null) {
                    style = MessageDialogStyle.AffirmativeAndNegativeAndSingleAuxiliary;
                }
                else if (negativeButtonText != null) {
                    metroDialogSettings.ColorScheme = MetroDialogColorScheme.Inverted;
                    style = MessageDialogStyle.AffirmativeAndNegative;
                }
                else if (okButtonText == null) {
                    Logger.Trace("Error!");
                    return;
                }
                else
                    style = MessageDialogStyle.Affirmative;


                MessageDialogResult res = await this.ShowMessageAsync(title, message, style, metroDialogSettings);
                callback(res);
            } else
                this.Dispatcher.Invoke(new Action(()=> showMessageDialog(title,message,okButtonText,negativeButtonText,firstAuxiliaryButton,callback)));        
        }
        private void ContentBorder_OnSizeChanged(object s, System.Windows.SizeChangedEventArgs e) {
        }
        /// <summary>
        /// Unpacks the messenger message into showMessageDialog's parameters.
        /// </summary>
        private void ShowConfigMessageDialog(PrintManager.HelperClasses.ShowConfigMessageDialogMessage<MahApps.Metro.Controls.Dialogs.MessageDialogResult> mess) {
            showMessageDialog(mess.Title, mess.Message, mess.OkButtonText, mess.NegativeButtonText, mess.FirstAuxiliaryButton, mess.Callback);
        }
        /// <summary>
        /// Opens the URL in the TextBlock's Tag and keeps the click from propagating.
        /// </summary>
        private void InfoTextBlock_OnPreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs args) {
            Utils.RunUrl((string)((TextBlock) sender).Tag);
            args.Handled = true;
        }
    }
}
