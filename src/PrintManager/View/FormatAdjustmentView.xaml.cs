/*
 * Dialog window that builds a FormatAdjustmentViewModel from the given format configuration and
 * makes it the data context for the XAML bindings.
 */
using PrintManager.ViewModel;
using PrintManager.Model;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using MelnoLia.Wpf;

namespace PrintManager.View
{
    /// <summary>
    /// Interaction logic for FormatAdjustmentView.xaml
    /// </summary>
    internal partial class FormatAdjustmentView : Window
    {        
        public FormatAdjustmentView(FormatCfg formatCfg)
        {            
            InitializeComponent();
            // The view model is created before DataContext is set, so bindings resolve against it
            // from the start.
            ViewModel = new FormatAdjustmentViewModel(formatCfg);
            DataContext = ViewModel;
        }

        /// <summary>
        /// Leaves e.Cancel untouched, so closing goes ahead.
        /// </summary>
        private void Custom_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {            

        }

        private void HeaderGrid_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs args)
        {           

        }

        public FormatAdjustmentViewModel ViewModel
        {
  
            get;            
            // Only the constructor assigns it.
            private set; 
        }

        private void afterClosed(bool result)
        {            

        }        
    }
}
