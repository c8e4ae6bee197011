using System.Windows.Input;
using PrintManager.ViewModel;


namespace PrintManager.View
{
    internal partial class GenericFilePrinterView
    {
        public GenericFilePrinterView()
        {
            // Set before InitializeComponent so XAML bindings resolve against this view model as
            // they are created; each view instance gets its own view model.
            InitializeComponent();
        }

        private void ListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
