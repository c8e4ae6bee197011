/*
 * Window code-behind that binds the given view model as its DataContext and lets the user drag the
 * window with the mouse.
 */
using PrintManager.ViewModel;
using System;
using System.Windows;
using System.Windows.Input;

namespace PrintManager.View
{
    internal partial class UnknownEpsonPaperView : Window
    {
        private readonly UnknownEpsonPaperViewModel viewModel;

        public UnknownEpsonPaperView(UnknownEpsonPaperViewModel viewModel)
        {
            this.InitializeComponent();

            this.viewModel = viewModel;
            this.DataContext = viewModel;
        }

        public UnknownEpsonPaperViewModel ViewModel
        {
            // Reads DataContext rather than the stored field, so it follows any later rebinding.
            get { return (UnknownEpsonPaperViewModel)this.DataContext; }
        }

        private void OnMouseDown(object sender, MouseButtonEventArgs args)
        {
            try
            {
                this.DragMove();
            }
            catch(Exception ex)
            {
                // DragMove throws if the left button is not down; the error is logged instead of
                // escaping the handler.
                NLog.LogManager.GetCurrentClassLogger().Error(ex);
            }
        }      
    }
}
