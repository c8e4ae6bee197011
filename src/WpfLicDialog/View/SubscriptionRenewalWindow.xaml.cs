/*
 * A MetroWindow for subscription renewal that takes the application's main window, or else its
 * first open window, as owner. Once loaded, it divides its width and height by the screen's DPI
 * factor. Assigning a SubscriptionRenewalViewModel as DataContext hooks its CloseRequested event,
 * which sets DialogResult from the message and closes the window.
 */
#pragma warning disable
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using MelnoLia.MvvmLight.Messaging;
using WpfLicDialog.ViewModel;

namespace WpfLicDialog.View {

internal partial class SubscriptionRenewalWindow : MetroWindow { public SubscriptionRenewalWindow() { var app = Application.Current; var owner = app?.MainWindow ?? (app != null && app.Windows.Count > 0 ? app.Windows[0] : null); if (owner != null && owner != this) Owner = owner; Loaded += (s, e) => {   var window = (Window)s; var dpiScale = VisualTreeHelper.GetDpi(window); var dpiScaleX = dpiScale.PixelsPerInchX; var dpiScaleY = dpiScale.PixelsPerInchY; const double DEFAULT_DPI = 96.0; window.Width = window.ActualWidth / (dpiScaleX / DEFAULT_DPI); window.Height = window.ActualHeight / (dpiScaleY / DEFAULT_DPI); window.InvalidateVisual(); }; DataContextChanged += (s, e) => { if (!(e.NewValue is SubscriptionRenewalViewModel vm)) return; vm.CloseRequested += OnCloseRequested;}; InitializeComponent(); }

    /// <summary>
    /// Calling this() first means the DataContext assignment raises DataContextChanged and hooks
    /// the close handler. The size is divided by the DPI factor and truncated; for example, a width
    /// of 600 at 144 DPI gives 600 / 1.5 = 400.
    /// </summary>
    public SubscriptionRenewalWindow(SubscriptionRenewalViewModel viewModel) : this() { DataContext = viewModel; var d = Dispatcher.CurrentDispatcher; d.Invoke(new Action(() => { var dpiScale = VisualTreeHelper.GetDpi(this); var dpiScaleX = dpiScale.PixelsPerInchX; var dpiScaleY = dpiScale.PixelsPerInchY; const double DEFAULT_DPI = 96.0; Width = (int)(Width / (dpiScaleX / DEFAULT_DPI)); Height = (int)(Height / (dpiScaleY / DEFAULT_DPI)); })); }  
    /// <summary>
    /// Only a SubscriptionRenewalViewModel gets its close event wired; other objects just become
    /// the DataContext.
    /// </summary>
    public void SetDataContext(object viewModel) { DataContext = viewModel; }
    /// <summary>
    /// Returns null when the DataContext is not a SubscriptionRenewalViewModel.
    /// </summary>
    public SubscriptionRenewalViewModel ViewModel => DataContext as SubscriptionRenewalViewModel;
    /// <summary> 내부적으로 CloseWindowMessage 을 받아서 창을 닫아준다 </summary>
    private void OnCloseRequested(CloseWindowMessage closeWindowMessage) { DialogResult = closeWindowMessage.Result ?? false; Close(); }

     }
}
