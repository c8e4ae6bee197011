/*
 * Code-behind for a WPF view whose constructor builds the visual tree declared in its paired XAML
 * file.
 */
using System.Windows.Input;


namespace PrintManager.View
{
    internal partial class FujiDX100PrinterView
    {
        public FujiDX100PrinterView()
        {
            InitializeComponent();
        }

        private void ListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
