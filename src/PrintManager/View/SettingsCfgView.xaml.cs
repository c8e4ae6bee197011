/*
 * Code-behind for the settings configuration control: clicking a text link opens the URL in the
 * TextBlock's Tag and marks the click handled.
 */
using System.Windows.Input;
using PrintManager.Logic;

namespace PrintManager.View
{
    partial class SettingsCfgView : System.Windows.Controls.UserControl {
        
        public SettingsCfgView() {
            this.InitializeComponent();
        }
        private void LearnMoreTextBlock_OnPreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            Utils.RunUrl((string)((sender as System.Windows.Controls.TextBlock).Tag));
            e.Handled = true;
        }
    }
    
}
