/*
 * Code-behind for a WPF view; construction only runs InitializeComponent, which builds the
 * elements declared in the paired XAML.
 */
using System.Windows.Input;
using PrintManager.ViewModel;


namespace PrintManager.View
{
    internal partial class GenericFilePrinterView
    {
        public GenericFilePrinterView()
        {
            InitializeComponent();
        }

        private void ListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
