using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MelnoLia.MvvmLight.Observable;
using PrintManager.HelperClasses;
using PrintManager.Model;
using PrintManager.ViewModel;

namespace PrintManager.View
{
    /// <summary>
    /// Interaction logic for SelectMediaView.xaml
    /// </summary>
    internal partial class SelectMediaView : Window
    {
        #region Properties

        public SelectMediaView(PrinterCfg printer, MediaSourceType source = MediaSourceType.Roll)
        {

            InitializeComponent();
            // The view model comes from the XAML DataContext; if that is not a
            // SelectMediaViewModel, the OnCloseRequest line below throws.
            Closing += CustomFormatView_OnClosing;

            ViewModel.OnCloseRequest += CloseWindow;
            // A view model handed in later (by the dialog service) takes over the close request.
            DataContextChanged += (s, e) =>
            {
                if (e.OldValue is SelectMediaViewModel oldViewModel)
                    oldViewModel.OnCloseRequest -= CloseWindow;
                if (e.NewValue is SelectMediaViewModel newViewModel)
                    newViewModel.OnCloseRequest += CloseWindow;
            };

            // Media is loaded by printer id, defaulting to roll media when no source type is
            // passed.
            ViewModel.InitializeAllAvaialbeMedia(printer, source);

        }

  
        private void CustomFormatView_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Detaches so the view model's close request no longer targets this window after it
            // closes.
            ViewModel.OnCloseRequest -= CloseWindow;
        }

        

        public SelectMediaViewModel ViewModel => DataContext as SelectMediaViewModel;

        #endregion

        #region Callbacks

      

        private void CloseWindow(bool result)
        {
            // DialogResult is set while the dialog is still open, matching the other dialog, so
            // the result reaches ShowDialog's caller; setting it already closes the window.
            DialogResult = result;
            Close();
        }

       

        private void GroupAndProductListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (GroupAndProductListBox.SelectedItem == null)
                return;
        }

       

     

        #endregion

        /// <summary>
        /// A double click accepts the current selection exactly as the Ok button does.
        /// </summary>
        private void GroupAndProductListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ViewModel.CmdOk.Execute(null);
        }

        private void MouseDownEvent(object sender, MouseButtonEventArgs args)
        {
            var element = sender as ListBoxItem;

            if (element == null)
                return;

            // Keeps only the first character of the selected group's type name.
            string cond1 = ViewModel.SelectedGroup.Type.ToString();
            cond1 = cond1.Remove(1);

            // A drag starts only when the media type name contains that first character of the
            // group type; a DataContext that is not a FormatCfg throws here.
            string cond2 = (element.DataContext as FormatCfg).ParentMedia.Type.ToString();

            if (!cond2.Contains(cond1))
                return;

            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                // The dragged payload is the item's FormatCfg data object, not the ListBoxItem.
                DragDrop.DoDragDrop(element, element.DataContext, DragDropEffects.Move);
            }
        }
    }
}
