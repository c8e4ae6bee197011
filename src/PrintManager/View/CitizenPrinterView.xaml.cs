/*
 * Code-behind for two views. In the user control, a double-click on a selected job makes that
 * job's configuration current in the bound view model. Loading the control asks the view model to
 * load its icons. The update window can be closed from any thread by re-invoking the close on its
 * dispatcher, and its text links open the URL stored in their Tag.
 */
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
using PrintManager.Logic;
using PrintManager.Model;
using PrintManager.ViewModel;
using Brushes = System.Windows.Media.Brushes;
using CancellationTokenSource = System.Threading.CancellationTokenSource;
using Cursors = System.Windows.Input.Cursors;
using File = System.IO.File;
using ListView = System.Windows.Controls.ListView;
using UserControl = System.Windows.Controls.UserControl;

namespace PrintManager.View
{
    partial class CitizenPrinterView : UserControl {
        public CitizenPrinterView() 
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Proceeds only when the sender is a ListView whose SelectedItem is a Job that is also in
        /// SelectedItems. Otherwise it leaves the event unhandled so other handlers still see it.
        /// </summary>
        private void ListView_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            ListView l;
            if (!((sender as ListView)?.SelectedItem is Job j) || !((l = sender as ListView)?.SelectedItems.Contains(j) ?? false)) // vyberem jy mouse Double click ale musí byť vhodné zadania
            {
                e.Handled = false;
                return;
            }
            // The cast requires the job's ConfigModel to be a JobCfg. Nothing happens when the
            // DataContext is not a BaseCfgViewModel.
            if (DataContext is BaseCfgViewModel viewModel)
                viewModel.AppCfgViewModel.JobCfg = (JobCfg)j.ConfigModel;
        }
        /// <summary>
        /// Icons load only when the DataContext is a PrintCtrlViewModel.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            
            (DataContext as PrintCtrlViewModel)?.LoadIcons();
        }
    }
    #region Update Window


    partial class UpdateView : Window {

        public UpdateView() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Closing must run on the window's thread. Off that thread, the handler re-invokes itself
        /// synchronously through the dispatcher.
        /// </summary>
        private void updateViewCloseEvent(object sender, EventArgs e) {            
            if(this.Dispatcher.CheckAccess()) {
                var vm = (UpdateViewModel) this.DataContext;
                this.Close();            
            }
            else 
                this.Dispatcher.Invoke(new Action(()=> updateViewCloseEvent(sender,e)));
        }

        /// <summary>
        /// The Tag of the clicked TextBlock holds the URL. Marking the event handled stops further
        /// mouse handling of that click.
        /// </summary>
        private void LearnMoreTextBlock_OnPreviewMouseDown(object sender, MouseButtonEventArgs e) {
            Utils.RunUrl((string)((TextBlock) sender).Tag);
            e.Handled = true;
        }

        private void LinkTextBlock_OnPreviewMouseDown(object sender, MouseButtonEventArgs args) {
            Utils.RunUrl((string)((TextBlock) sender).Tag);
            args.Handled = true;
        }
    }

    #endregion
}
