/*
 * Code-behind for a WPF view that loads its XAML layout and takes its view model from the caller.
 */
using PrintManager.ViewModel;

namespace PrintManager.View
{
    /// <summary>
    /// Interaction logic for FormatCfgView.xaml
    /// </summary>
    internal partial class FormatCfgView
    {
        public FormatCfgView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bindings without an explicit source resolve against the object assigned here.
        /// </summary>
        public void SetDataContext(FormatCfgViewModel pc)
        {
            DataContext = pc;

        }
    }


}
