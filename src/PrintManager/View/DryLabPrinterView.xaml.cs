/*
 * Code-behind for a WPF view; the constructor only loads the layout declared in the matching XAML.
 */
using System.Windows.Input;


namespace PrintManager.View
{
    internal partial class DryLabPrinterView
    {
        public DryLabPrinterView()
        {
            InitializeComponent();
        }


        private void ListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
