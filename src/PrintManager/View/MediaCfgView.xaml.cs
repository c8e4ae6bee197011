using PrintManager.ViewModel;

namespace PrintManager.View
{
    /// <summary>
    /// Logica di interazione per MediaCfgView.xaml
    /// </summary>
    internal partial class MediaCfgView
    {
        #region Constructor

        /// <summary>
        /// InitializeComponent loads the XAML and must run before any named element of the view is
        /// touched.
        /// </summary>
        public MediaCfgView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the datacontext.
        /// </summary>
        /// <param name="pc">The <see cref="MediaCfgViewModel"/>.</param>
        public void SetDataContext(MediaCfgViewModel pc)
        {
            // Bindings in the XAML resolve against this view model; child elements inherit it
            // unless they set their own.
            DataContext = pc;
        }
        #endregion
    }
}
