/*
 * Code-behind for a printer user control. The constructor builds the XAML-defined layout, and the
 * list-view double-click handler has an empty body, so double-clicks do nothing here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using NLog;
using PrintManager.ViewModel;
using Button = System.Windows.Controls.Button;
using UserControl = System.Windows.Controls.UserControl;

namespace PrintManager.View
{
    /// <summary>
    ///     Interaction logic for FujiDX400PrinterView.xaml
    /// </summary>
    internal partial class FujiDX400PrinterView : UserControl
    {
        public FujiDX400PrinterView()
        {
            InitializeComponent();

        }

        private void ListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
