/*
 * WPF dialog window that builds its own SelectMSFormatViewModel and sets it as DataContext. A
 * close request from the view model becomes the window's DialogResult, which closes a window
 * opened with ShowDialog and hands the bool back to the caller. The handler is removed again while
 * the window closes, and pressing the left button lets the user drag the borderless window.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using MahApps.Metro.Controls;
using PrintManager.HelperClasses;
using PrintManager.Model;
using PrintManager.ViewModel;
using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Psm;

namespace PrintManager.View
{
    /// <summary>
    /// Print format selection window, also opened by <see cref="PrintManager.ViewModel.UnknownEpsonPaperViewModel.ShowWindow"/>
    /// when the printer reports media it does not know about.
    /// </summary>
    internal partial class SelectMSFormatView : MetroWindow
    {
        public SelectMSFormatView()
        {
            InitializeComponent();
            var viewModel = new SelectMSFormatViewModel();
            // The view model raises this with true from its OK command and false from its cancel
            // command.
            viewModel.OnCloseRequest += CloseWindow;
            DataContext = viewModel;
            Closing += SelectMSFormatView_OnClosing;
        }

        private void SelectMSFormatView_OnClosing(object sender, CancelEventArgs e)
        {
            var viewModel = DataContext as SelectMSFormatViewModel;
            if (viewModel != null)
            {
                // Removing the handler stops the view model from setting DialogResult on a window
                // that is already closing.
                viewModel.OnCloseRequest -= CloseWindow;
            }
        }

        private void MoveWindow(object sender, MouseButtonEventArgs args)
        {
            // DragMove only works while the left button is down, so other buttons and release
            // events are ignored.
            if (args.ChangedButton == MouseButton.Left && args.ButtonState == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void CloseWindow(bool result)
        {
            DialogResult = result;
        }
    }
}
