/*
 * Code-behind whose constructor only builds the layout declared in the paired XAML; no data
 * context is assigned here.
 */
using System.Windows.Media.Effects;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using MelnoLia.Wpf.Effects;

namespace PrintManager.View
{
    /// <summary>
    /// Logica di interazione per NoCitizenPrinterView.xaml
    /// </summary>
    internal partial class NoCitizenPrinterView
    {
        #region Constructor

        public NoCitizenPrinterView()
        {
            // Creates the controls declared in the XAML, so it must run before any of them is
            // used.
            InitializeComponent();
        }
        #endregion
    }
}
