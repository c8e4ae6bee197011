/*
 * Code-behind for the format import dialog: it takes its view model from the XAML DataContext,
 * optionally hands it the target printer, and subscribes to the view model's close request. It
 * unsubscribes when the window closes. CloseWindow passes the view model's result to ShowDialog's
 * caller through DialogResult. List items start a move drag while the left button is held.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MahApps.Metro.Controls;
using PrintManager.Model;
using PrintManager.ViewModel;

namespace PrintManager.View
{
    /// <summary>
    /// Interaction logic for SelectFormatView.xaml
    /// </summary>
    internal partial class SelectFormatView : MetroWindow
    {

        public SelectFormatView()
        {
            InitializeComponent();

            var vm = this.DataContext as SelectFormatViewModel;
            // If the DataContext is not a SelectFormatViewModel, nothing subscribes, and the view
            // model can never close this window.
            if (vm != null)
                vm.OnCloseRequest += CloseWindow;
            this.Closing += SelectMSFormatView_OnClosing;
        }

        public SelectFormatView(PrinterCfg printer)
        {
            InitializeComponent();

            this.Closing += SelectMSFormatView_OnClosing;
            var vm = this.DataContext as SelectFormatViewModel;
            if (vm != null)
            {
                // The printer becomes the import target and is left out of the source printer
                // list.
                vm.InitalizePrinterList(printer);
                vm.OnCloseRequest += CloseWindow;
            }
        }

        private void SelectMSFormatView_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var vm = this.DataContext as SelectFormatViewModel;
            if (vm != null)
                vm.OnCloseRequest -= CloseWindow;
        }

        private void MouseDownEvent(object sender, MouseButtonEventArgs args)
        {
            var element = sender as ListBoxItem;

            if (element == null)
                return;

            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                // The payload is the item's data object, not the ListBoxItem itself.
                DragDrop.DoDragDrop(element, element.DataContext, DragDropEffects.Move);
            }
        }

        #region Callbacks

        /// <summary>
        /// DialogResult is set while the dialog is still open, so it reaches the caller of
        /// ShowDialog; setting it already closes the window.
        /// </summary>
        private void CloseWindow(bool result)
        {
            DialogResult = result;
            Close();
        }

        #endregion
    }
}
