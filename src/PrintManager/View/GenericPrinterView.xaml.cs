/*
 * Code-behind for a WPF view whose constructor loads the XAML-declared layout through
 * InitializeComponent.
 */
using System.Windows.Input;


namespace PrintManager.View
{
    internal partial class GenericPrinterView
    {
        public GenericPrinterView()
        {
            InitializeComponent();
        }

        private void ListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
