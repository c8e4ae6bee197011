/*
 * User control whose layout comes entirely from its XAML; the code-behind loads that markup and
 * holds a list view handler.
 */
using System.Windows;
using System.Windows.Controls;
using PrintManager.ViewModel;
using System.Windows.Input;

namespace PrintManager.View
{
    /// <summary>
    /// The spceic control of the printer.
    /// </summary>
    internal partial class FujiDE100PrinterView : UserControl
    {        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FujiDE100PrinterView()
        {
            InitializeComponent();
   
        }

        /// <summary>
        /// Double-click handler wired from XAML; its body takes no action, so a double-click on the
        /// list changes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
