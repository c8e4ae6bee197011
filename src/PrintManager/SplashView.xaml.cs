using System.Windows;

namespace PrintManager
{
    /// <summary>
    /// Interaction logic for SplashView.xaml
    /// </summary>
    internal partial class SplashView : Window
    {
        /// <summary>
        /// The splash window only loads its markup here; it holds no logic of its own.
        /// </summary>
        public SplashView()
        {
            InitializeComponent();
        }
    }
}
