using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shell;
using GalaSoft.MvvmLight.Command;
using System.Windows.Media.Effects;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Win32;
using MelnoLia.Wpf;
using PrintManager.HelperClasses.Helper;
using PrintManager.Logic;
using PrintManager.Model;
using PrintManager.View.LibraryHelpers;
using PrintManager.ViewModel;
using Brushes = System.Windows.Media.Brushes;
using CancellationTokenSource = System.Threading.CancellationTokenSource;
using Cursors = System.Windows.Input.Cursors;
using File = System.IO.File;
using ListView = System.Windows.Controls.ListView;
using UserControl = System.Windows.Controls.UserControl;

namespace PrintManager.View
{
    class CitizenPrinterView : UserControl, System.Windows.Markup.IComponentConnector {
        internal System.Windows.Controls.Grid MainGrid;        
        internal System.Windows.VisualStateGroup PrinterStatusVisualStateGroup;
        
        internal System.Windows.VisualState PSUnknownState;        
        internal System.Windows.VisualState PSOfflineState;        
        internal System.Windows.VisualState PSIdleState;        
        internal System.Windows.VisualState PSPrintingState;        
        internal System.Windows.VisualState PSBusyState;        
        internal System.Windows.VisualState PSErrorState;
        
        internal System.Windows.Controls.Border StatusBorder;
        
        internal System.Windows.Controls.Grid StatusGrid;
        
        internal MelnoLia.Wpf.Effects.WashoutEffect StatusWashoutEffect;        
        internal System.Windows.Controls.Grid PrinterStatusBar;        
        internal System.Windows.Shapes.Rectangle rectangle;        
        internal System.Windows.Shapes.Rectangle ProgressRect;
        
        internal System.Windows.Controls.StackPanel Media_Type_Section_StackPanel;
        
        
        internal System.Windows.Controls.StackPanel Media_Remains_Section_StackPanel;
        
        internal System.Windows.Shapes.Rectangle MainGlossyFlash;
        
        internal System.Windows.Controls.Grid HotFolderInfo;
        
        internal System.Windows.Controls.Border HotFolderBorder;
        
        internal System.Windows.Controls.Grid HotFolderGrid;

        internal System.Windows.VisualStateGroup HotFolderStatusVisualStateGroup;
        
        internal System.Windows.VisualState HFDisabledState;
        
        internal System.Windows.VisualState HFEnabledState;
        
        internal MelnoLia.Wpf.Effects.WashoutEffect HotFolderWashoutEffect;
        
        internal System.Windows.Shapes.Rectangle HotFolderSeparator;        
        internal System.Windows.Controls.Button HotFolderInfoIcon;        
        internal System.Windows.Shapes.Rectangle HotFolderProgressBar;        
        internal System.Windows.Shapes.Rectangle HotFolderDisable;
        
        private bool _contentLoaded;
        
        public CitizenPrinterView() 
        {
            this.InitializeComponent();
        }
        private void ListView_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            ListView l;
            if (!((sender as ListView)?.SelectedItem is Job j) || !((l = sender as ListView)?.SelectedItems.Contains(j) ?? false)) // vyberem jy mouse Double click ale musí byť vhodné zadania
            {
                e.Handled = false;
                return;
            }
            ((BaseCfgViewModel) DataContext).AppCfgViewModel.JobCfg = (JobCfg)j.ConfigModel;
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            
            ((PrintCtrlViewModel)DataContext).LoadIcons();
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/PrintManager;component/view/citizenprinterview.xaml", System.UriKind.Relative);
            #line 1 "..\..\..\View\CitizenPrinterView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            #line default
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.MainGrid = ((System.Windows.Controls.Grid)(target));
            
            #line 13 "..\..\..\View\CitizenPrinterView.xaml"
            this.MainGrid.Loaded += new System.Windows.RoutedEventHandler(this.UserControl_Loaded);
            
            #line default
            return;
            case 2:
            this.PrinterStatusVisualStateGroup = ((System.Windows.VisualStateGroup)(target));
            return;
            case 3:
            this.PSUnknownState = ((System.Windows.VisualState)(target));
            return;
            case 4:
            this.PSOfflineState = ((System.Windows.VisualState)(target));
            return;
            case 5:
            this.PSIdleState = ((System.Windows.VisualState)(target));
            return;
            case 6:
            this.PSPrintingState = ((System.Windows.VisualState)(target));
            return;
            case 7:
            this.PSBusyState = ((System.Windows.VisualState)(target));
            return;
            case 8:
            this.PSErrorState = ((System.Windows.VisualState)(target));
            return;
            case 9:
            this.StatusBorder = ((System.Windows.Controls.Border)(target));
            return;
            case 10:
            this.StatusGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 11:
            this.StatusWashoutEffect = ((MelnoLia.Wpf.Effects.WashoutEffect)(target));
            return;
            case 12:
            this.PrinterStatusBar = ((System.Windows.Controls.Grid)(target));
            return;
            case 13:
            this.rectangle = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 14:
            this.ProgressRect = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 15:
            this.Media_Type_Section_StackPanel = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 16:
            this.Media_Remains_Section_StackPanel = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 17:
            this.MainGlossyFlash = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 18:
            this.HotFolderInfo = ((System.Windows.Controls.Grid)(target));
            return;
            case 19:
            this.HotFolderBorder = ((System.Windows.Controls.Border)(target));
            return;
            case 20:
            this.HotFolderGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 21:
            this.HotFolderStatusVisualStateGroup = ((System.Windows.VisualStateGroup)(target));
            return;
            case 22:
            this.HFDisabledState = ((System.Windows.VisualState)(target));
            return;
            case 23:
            this.HFEnabledState = ((System.Windows.VisualState)(target));
            return;
            case 24:
            this.HotFolderWashoutEffect = ((MelnoLia.Wpf.Effects.WashoutEffect)(target));
            return;
            case 25:
            this.HotFolderSeparator = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 26:
            this.HotFolderInfoIcon = ((System.Windows.Controls.Button)(target));
            return;
            case 27:
            this.HotFolderProgressBar = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 28:
            this.HotFolderDisable = ((System.Windows.Shapes.Rectangle)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
    #region Update Window


    class UpdateView : Window, System.Windows.Markup.IComponentConnector {

        internal UpdateView UpdateWindow;
        internal System.Windows.Controls.Grid HeaderGrid;
        internal System.Windows.Controls.StackPanel CloseMinimizeStackPanel;
        internal System.Windows.Controls.StackPanel AppIconProgramName;
        internal System.Windows.Controls.Border HotFolderBorder;
        internal System.Windows.Controls.TextBlock LearnMoreTextBlock;
        private bool _contentLoaded;
        
        public UpdateView() {
            this.InitializeComponent();
        }
        
        private void updateViewCloseEvent(object sender, EventArgs e) {            
            if(this.Dispatcher.CheckAccess()) {
                var vm = (UpdateAppOptions) this.DataContext;
                this.Close();            
            }
            else 
                this.Dispatcher.Invoke(new Action(()=> updateViewCloseEvent(sender,e)));
        }

        private void LearnMoreTextBlock_OnPreviewMouseDown(object sender, MouseButtonEventArgs e) {
            Utils.RunUrl((string)((TextBlock) sender).Tag);
            e.Handled = true;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/PrintManager;component/view/updateview.xaml", System.UriKind.Relative);
            #line 1 "..\..\..\View\UpdateView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            #line default
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.UpdateWindow = ((PrintManager.View.UpdateView)(target));
            return;
            case 2:
            this.HeaderGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 3:
            this.CloseMinimizeStackPanel = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 4:
            this.AppIconProgramName = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 6:
            this.HotFolderBorder = ((System.Windows.Controls.Border)(target));
            return;
            case 8:
            this.LearnMoreTextBlock = ((System.Windows.Controls.TextBlock)(target));
            
            #line 151 "..\..\..\View\UpdateView.xaml"
            this.LearnMoreTextBlock.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.LearnMoreTextBlock_OnPreviewMouseDown);
            
            #line default
            return;
            }
            this._contentLoaded = true;
        }

        private void LinkTextBlock_OnPreviewMouseDown(object sender, MouseButtonEventArgs args) {
            Utils.RunUrl((string)((TextBlock) sender).Tag);
            args.Handled = true;
        }
    }

    #endregion
}
