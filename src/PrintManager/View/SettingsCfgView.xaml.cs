using System.Windows.Input;
using PrintManager.Logic;

namespace PrintManager.View
{
    class SettingsCfgView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        internal System.Windows.Controls.TextBlock LearnMoreTextBlock;
        private bool _contentLoaded;
        
        public SettingsCfgView() {
            this.InitializeComponent();
        }
        private void LearnMoreTextBlock_OnPreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            Utils.RunUrl((string)((sender as System.Windows.Controls.TextBlock).Tag));
            e.Handled = true;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/PrintManager;component/view/settingscfgview.xaml", System.UriKind.Relative);
            #line 1 "..\..\..\View\SettingsCfgView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            #line default
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            this.LearnMoreTextBlock = ((System.Windows.Controls.TextBlock)(target));
            this.LearnMoreTextBlock.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.LearnMoreTextBlock_OnPreviewMouseDown);
        }
    }
    
}
