using PrintManager.ViewModel;

namespace PrintManager.View
{
    /// <summary>
    /// Logica di interazione per PrinterCfgView.xaml
    /// </summary>
    internal partial class PrinterCfgView
    {
        #region Constructor

        /// <summary>
        /// InitializeComponent loads the XAML and must run before any named element of the view is
        /// touched.
        /// </summary>
        public PrinterCfgView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the datacontext.
        /// </summary>
        /// <param name="pc">The <see cref="PrinterCfgViewModel"/>.</param>
        public void SetDataContext(PrinterCfgViewModel pc)
        {
            // Bindings in the XAML resolve against this view model; child elements inherit it
            // unless they set their own.
            DataContext = pc;
        }
        #endregion
    }
}
