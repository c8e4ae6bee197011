/*
 * View model behind the settings window. It wraps the application's single Settings object in a
 * one-element collection, so Settings[0] is that object everywhere. As the tree's drop target, it
 * reorders app, print hub and printer nodes in both the view model collections and the matching
 * model lists. When the tree selection changes it flags nodes and asks the window, through the
 * messenger, to show a dialog if anything is modified or has errors. Window commands act only
 * while something is subscribed to OnCloseRequest. Drag-drop work runs on the application
 * dispatcher.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using GongSolutions.Wpf.DragDrop;
using MahApps.Metro.Controls.Dialogs;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.MvvmLight.ObservableExtensions;
using PrintManager.HelperClasses;
using PrintManager.Model;

namespace PrintManager.ViewModel
{
    class SettingsViewModel : DependencyViewModelBase, IDropTarget 
    {
        #region Drag and Drop
       
        /// <summary>
        /// Sets Effects to Move only for matching pairs: an AppCfg onto an app node, a PrintHubCfg
        /// onto a hub node, or a PrinterCfg onto a printer or hub node. Every other pair gets None.
        /// </summary>
        public void DragOver(IDropInfo dropInfo)
        {
            if (CheckAccess())
            {
                BaseCfgViewModel target = dropInfo.TargetItem as BaseCfgViewModel;
                // A settings node or a collapsed target ends the method before Effects is
                // assigned. A null target, meaning no node under the cursor, passes through to the
                // checks below.
                if (target is CfgSettingsViewModel)
                    return;
                if (target != null)
                    if (!target.ConfigModel.IsExpanded)
                        return;

                dropInfo.Effects = DragDropEffects.None;

            
                if (dropInfo.Data is AppCfg)
                {
                    if (target is AppCfgViewModel)
                        dropInfo.Effects = DragDropEffects.Move;
                }


                if (dropInfo.Data is PrintHubCfg)
                {
                    if (target is PrintHubCfgViewModel)
                        dropInfo.Effects = DragDropEffects.Move;
                }

                // A printer accepts two target kinds, so it can be dropped onto a hub as well as
                // between printers.
                if (dropInfo.Data is PrinterCfg)
                {
                        if (target is PrinterCfgViewModel)
                        dropInfo.Effects = DragDropEffects.Move;
                                        
                        if (target is PrintHubCfgViewModel)
                            dropInfo.Effects = DragDropEffects.Move;
                }


            }
            else
                Dispatcher.Invoke(new Action(() => DragOver(dropInfo)));
        }
        /// <summary>
        /// Each branch works the same way. It finds the view model collection and the target's
        /// index, rewraps the dragged model in a new view model and selects it. It then moves the
        /// item in the view model collection and in the model list, expands the target and selects
        /// the moved item.
        /// </summary>
        public void Drop(IDropInfo dropInfo)
        {
            if (CheckAccess())
            {
                BaseCfgViewModel target = dropInfo.TargetItem as BaseCfgViewModel;

                if (!target.ConfigModel.IsExpanded)
                    return;

            
                if (dropInfo.Data is AppCfg && target is AppCfgViewModel )
                {
                    ObservableCollection<AppCfgViewModel> appCfgViewModels = target.ParentViewModel.ViewModelElements[typeof(AppCfg)];
                    int endIndex = appCfgViewModels.IndexOf((AppCfgViewModel)target);

                    // A target missing from the collection is treated as the first position.
                    if (endIndex == -1)
                        endIndex = 0;

                    // Example: in [A,B,C,D], dragging B (1) onto D (3) gives endIndex 2 and
                    // Move(1,2) yields [A,C,B,D]. Dragging D onto B gives Move(3,1) and [A,D,B,C].
                    // Either way the item lands just before the target.
                    int sourceIndex = appCfgViewModels.IndexOf(appCfgViewModels.FirstOrDefault(v => v.ConfigModel == dropInfo.Data));
                    if (sourceIndex < endIndex)
                        endIndex--;

                    
                    BaseCfg src = (BaseCfg) dropInfo.Data;
                    // The new view model wraps the same model and keeps its expanded state.
                    dropInfo.Data = new AppCfgViewModel(src, src.IsExpanded, false, this);
                    // The setter raises only when the reference changes, so passing through null
                    // produces two notifications.
                    CurrentNodeViewModel = null; // clear current properyview selecton
                    CurrentNodeViewModel = ((AppCfgViewModel) dropInfo.Data) ; // set current propertyview selection
                    
                    AppCfgViewModel data = (AppCfgViewModel) dropInfo.Data;


                    // Within the same collection, dropping onto its own position moves nothing,
                    // though the selection has already changed.
                    if(dropInfo.DragInfo.SourceCollection == dropInfo.TargetCollection)
                    if (sourceIndex == endIndex)
                        return;
                
                    target.ParentViewModel.ViewModelElements[typeof(AppCfg)].Move(sourceIndex, endIndex);
                    // The model is located by reference and moved to the same endIndex, which
                    // keeps the list in step with the tree. This holds only if both lists share
                    // the same order.
                    target.ParentViewModel.ViewModel.Settings.Value.AppCfgs.Move(
                        target.ParentViewModel.ViewModel.Settings.Value.AppCfgs.IndexOf((AppCfg) data.ConfigModel),
                        endIndex);

                    // The target is expanded and the moved item selected so it stays visible after
                    // the drop.
                    target.ConfigModel.IsExpanded = true;
                    data.ConfigModel.IsSelected = true;
                    return;
                }


                if (dropInfo.Data is PrintHubCfg && target is PrintHubCfgViewModel)
                {
                    ObservableCollection<PrintHubCfgViewModel> printHubCfgViewModels = target.ParentViewModel.ViewModelElements[typeof(PrintHubCfg)];
                    int endIndex = printHubCfgViewModels.IndexOf((PrintHubCfgViewModel)target);

                    if (endIndex == -1)
                        endIndex = 0;

                    int sourceIndex = printHubCfgViewModels.IndexOf(printHubCfgViewModels.FirstOrDefault(v => v.ConfigModel == dropInfo.Data));
                    if (sourceIndex < endIndex)
                        endIndex--;

                
                    BaseCfg src = (BaseCfg)dropInfo.Data;
                    dropInfo.Data = new PrintHubCfgViewModel(src, src.IsExpanded, false, this);

                    CurrentNodeViewModel = null; // clear current properyview selecton
                    CurrentNodeViewModel = ((PrintHubCfgViewModel)dropInfo.Data); // set current propertyview selection

                    PrintHubCfgViewModel data = (PrintHubCfgViewModel)dropInfo.Data;

                    if (dropInfo.DragInfo.SourceCollection == dropInfo.TargetCollection)
                        if (sourceIndex == endIndex)
                            return;

                    target.ParentViewModel.ViewModelElements[typeof(PrintHubCfg)].Move(sourceIndex, endIndex);
                    target.ParentViewModel.ViewModel.Settings.Value.PrintHubCfgs.Move(
                        target.ParentViewModel.ViewModel.Settings.Value.PrintHubCfgs.IndexOf((PrintHubCfg)data.ConfigModel),
                        endIndex);

                    target.ConfigModel.IsExpanded = true;
                    data.ConfigModel.IsSelected = true;
                    return;
                }
           

                if (dropInfo.Data is PrinterCfg)
                {
                    ObservableCollection<PrinterCfgViewModel> printHubCfgViewModels;
                    
                    // A printer target takes its collection from its grandparent. A hub target
                    // takes it from its own parent.
                    if (target is PrinterCfgViewModel)
                        printHubCfgViewModels = target.ParentViewModel.ParentViewModel.ViewModelElements[
                            typeof(PrinterCfg)];
                    else
                        printHubCfgViewModels =
                            target.ParentViewModel.ViewModelElements[typeof(PrinterCfg)];

                    int endIndex;

                    // Dropping onto a hub puts the printer first.
                    if (target is PrinterCfgViewModel)
                        endIndex = printHubCfgViewModels.IndexOf((PrinterCfgViewModel)target);
                    else
                        endIndex = 0;

                    int sourceIndex = printHubCfgViewModels.IndexOf(printHubCfgViewModels.FirstOrDefault(v => v.ConfigModel == dropInfo.Data));
                    if (sourceIndex < endIndex)
                        endIndex--;

                

                    PrinterCfgViewModel data;

                    // The owning AppCfg is taken from the same node whose collection was chosen
                    // above. Its ConfigModel must be an AppCfg for the cast to succeed.
                    AppCfg tmpAppCfg;
                    
                    if(target is PrinterCfgViewModel)
                        tmpAppCfg = (AppCfg) target.ParentViewModel.ParentViewModel.ConfigModel;
                    else 
                        tmpAppCfg = (AppCfg) target.ParentViewModel.ConfigModel;
                    
                    BaseCfg src = (BaseCfg)dropInfo.Data;
                    dropInfo.Data = new PrinterCfgViewModel(src, src.IsExpanded, false, this,tmpAppCfg);

                    CurrentNodeViewModel = null; // clear current properyview selecton
                    CurrentNodeViewModel = ((PrinterCfgViewModel)dropInfo.Data); // set current propertyview selection

                    data = (PrinterCfgViewModel)dropInfo.Data;

                    // kontrola na preskakovanie správneho poradia
                    if(dropInfo.DragInfo.SourceCollection == dropInfo.TargetCollection)
                        if (sourceIndex == endIndex)
                            return;

                    // move
                    printHubCfgViewModels.Move(sourceIndex, endIndex);
                    // Reorders the owning application's printer list to match the tree.
                    tmpAppCfg.PrinterCfgs.Move(
                        tmpAppCfg.PrinterCfgs.IndexOf((PrinterCfg)data.ConfigModel),
                        endIndex);

                    target.ConfigModel.IsExpanded = true;
                    data.ConfigModel.IsSelected = true;
                    return;
                }

            }
            else
                Dispatcher.Invoke(new Action(() => Drop(dropInfo)));
        }
        #endregion
        #region properties
        
        /// <summary>
        /// SettingsView subscribes in its constructor and closes itself when this fires. Its being
        /// non-null also gates the window commands.
        /// </summary>
        public EventHandler OnCloseRequest;
        private BaseCfgViewModel currentNodeDependencyViewModel;

        private WindowState curWindowState;
        private ICommand cmdMax;
        private ICommand cmdMin;
        private ICommand cmdRes;
        private ICommand cmdClose;
        private SettingsCfgViewModel settingsCfgViewModel;

        /// <summary>
        /// The program's settings, and the settings collections the window shows (these settings).
        /// </summary>
        internal readonly Model.Settings settingsProvider = ((App)Application.Current)?.settings;
        /// <summary>
        /// Held as object and cast to SettingsProperty in the Settings getter.
        /// </summary>
        private readonly object settingsProperty;

        /// <summary>
        /// Static, so every instance uses the application's dispatcher rather than one of its own.
        /// </summary>
        private static System.Windows.Threading.Dispatcher Dispatcher => Application.Current.Dispatcher;

        private static bool CheckAccess() => Dispatcher.CheckAccess();
        #endregion
        
        
        
        // **************** properties
        #region Kolekcie settings
        public TrulyObservableCollection<Model.Settings> Settings
        {
            get { return ((SettingsProperty)settingsProperty).Value; }
        }
        #endregion
        


        // **************** Methods

        #region Methods
        public SettingsViewModel() 
        {
            // In the designer the constructor stops here, leaving settings, commands and icons
            // unset.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                return;
            }
            settingsProperty = new SettingsProperty { Value = new TrulyObservableCollection<Model.Settings> { settingsProvider } };
            // The window commands later cast Settings[0].ViewModel back to
            // CollectionDependencyViewModel.
            settingsProvider.ViewModel = new CollectionDependencyViewModel();
            AppIcon = new AppIcons();
            // The default enum value is WindowState.Normal.
            curWindowState = new WindowState();

            cmdMin = new RelayCommand(MinimizeWindow);
            cmdMax = new RelayCommand(MaximizeWindow);
            cmdRes = new RelayCommand(RestoreWindow);
            cmdClose = new RelayCommand(CloseWindow);

            settingsCfgViewModel = new SettingsCfgViewModel(this);
            
        }

        /// <summary>
        /// Changing this node switches what the property view shows.
        /// </summary>
        public BaseCfgViewModel CurrentNodeViewModel
        {
            get { return currentNodeDependencyViewModel;  }
            set
            {
                if (currentNodeDependencyViewModel != value)
                {
                    currentNodeDependencyViewModel = value;
                    RaisePropertyChanged(()=>CurrentNodeViewModel); 
                }
            }
        }
        /// <summary>
        /// The modified check comes first, and the error check runs only when nothing is modified,
        /// so at most one message box appears. The method only informs the user and returns
        /// nothing.
        /// </summary>
        public void BeforeClosing()
        {
            bool res = false;
            foreach (var item in Settings)
            {
                if (item.SettingsConfig.CfgAppHotFolder.GetIsModified())
                {
                    res = true;
                    break;
                }
            }

            if(res)
            {
                MessageBox.Show("Please save or reset modified Items if you want to exit!",
                                "Data modified", MessageBoxButton.OK,
                                MessageBoxImage.Information);
            }
            else
            {
                foreach (var item in Settings)
                {
                    if (item.SettingsConfig.CfgAppHotFolder.GetHasError())
                    {
                        res = true;
                        break;
                    }
                }
                if (res)
                {
                    MessageBox.Show("Please save or remove items with error if you want to exit!",
                                    "Data has an errors", MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                }
            }
        }

        /// <summary>
        /// Sets ShowRequiredLabel on the node being left, compared by reference with oldNode. Every
        /// print hub and every new, modified or erroneous printer of the hot folder also gets the
        /// label. If any app, app group key, hub or printer is modified or has an error, it sends a
        /// dialog message to the window.
        /// </summary>
        public void ConfigTreeViewSelectedChange(object oldNode, object newNode)
        {
            bool neprazdna = false;
            
            foreach (var modNode in Settings)
            {
                foreach (var cfg in modNode.SettingsConfig.CfgAppHotFolder.AppCfgs)
                {
                    if (cfg == oldNode)
                        cfg.ViewModel.ShowRequiredLabel = true;
                    
                    if(cfg.GetIsModified() || cfg.GetHasError())
                        neprazdna = true;

                }
                
                foreach (var cfg in modNode.SettingsConfig.CfgAppHotFolder.PrintHubCfgs)
                {
                    // Unlike the other collections, every hub gets the label whether or not it was
                    // the node being left.
                    cfg.ViewModel.ShowRequiredLabel = true;
                    if(cfg.GetIsModified() || cfg.GetHasError())
                        neprazdna = true;

                    foreach(PrinterCfg cfgPrinter in cfg.PrinterCfgs)
                    {
                        if (cfgPrinter == oldNode)
                            cfgPrinter.ViewModel.ShowRequiredLabel = true;
                        
                        if (cfgPrinter.GetIsModified() || cfgPrinter.GetHasError())
                            neprazdna = true;
                    }
                     
                }    

                // ToList takes a snapshot of the matching printers. A new printer counts as
                // pending even when unmodified.
                foreach (var cfg in modNode.SettingsConfig.CfgAppHotFolder.PrinterCfgs.Where(p=>p.GetIsModified() || p.GetHasError() || p.IsNew).ToList())
                {
                    cfg.ViewModel.ShowRequiredLabel = true;
                        neprazdna = true;
                }
                    
                
               

                foreach (var cfg in modNode.SettingsConfig.CfgAppHotFolder.AppCfgGroup.Keys)
                {
                    if (cfg == oldNode)
                        cfg.ViewModel.ShowRequiredLabel = true;

                    if (cfg.GetIsModified() || cfg.GetHasError())
                        neprazdna = true;
                    
                }

               

                               
                // A second pass over the app, hub and printer collections applies the same label
                // and pending tests. It also covers hubs that match oldNode.
                var items = modNode;
                foreach (var cfgModifiedItem in items.SettingsConfig.CfgAppHotFolder.AppCfgs)
                {
                    if (cfgModifiedItem == oldNode)
                        cfgModifiedItem.ViewModel.ShowRequiredLabel = true;
                    
                    if (cfgModifiedItem.GetIsModified() || cfgModifiedItem.GetHasError())
                        neprazdna = true;
                }
               
                foreach (var cfgModifiedItem in items.SettingsConfig.CfgAppHotFolder.PrintHubCfgs)
                {
                    if (cfgModifiedItem == oldNode)
                        cfgModifiedItem.ViewModel.ShowRequiredLabel = true;
                    
                    if (cfgModifiedItem.GetIsModified() || cfgModifiedItem.GetHasError())
                        neprazdna = true;
                }
                
                foreach (var cfgModifiedItem in items.SettingsConfig.CfgAppHotFolder.PrinterCfgs)
                {
                    if (cfgModifiedItem == oldNode)
                        cfgModifiedItem.ViewModel.ShowRequiredLabel = true;

                    if (cfgModifiedItem.GetIsModified() || cfgModifiedItem.GetHasError())
                        neprazdna = true;
                }
            }

            // SettingsView is registered for exactly this message type. All three button captions
            // are null, and the callback ignores the result.
            if (neprazdna)
            {
                MessengerInstance.Send<ShowConfigMessageDialogMessage<MessageDialogResult>>(
                                                                                            new ShowConfigMessageDialogMessage<MessageDialogResult>(
                                                                                                                                                    "Exists Items in Configuration can't change focus!",
                                                                                                                                                    "Please correct these errors.",
                                                                                                                                                    null, null, null,
                                                                                                                                                    v =>
                                                                                                                                                    {
                                                                                                                                                    }));
            }

        }

        /// <summary>
        /// Plain property with no change notification.
        /// </summary>
        public WindowState CurWindowState
        {
            get { return curWindowState; }
            set { curWindowState = value; }
        }
        

        /// <summary>
        /// Read from the PrintManagerSettingsCfgCfg singleton on every get.
        /// </summary>
        public bool ShowCitizenPostfix
        {
            get { return ((PrintManagerSettingsCfgCfg) PrintManagerSettingsCfgCfg.GetInstance()).ShowCitizenPrinterControls; }
        }

        #endregion
        public AppIcons AppIcon { get; }

        #region Commandpwershell.ex


        public ICommand CmdMax => cmdMax;

        public ICommand CmdMin => cmdMin;

        public ICommand CmdRes => cmdRes;

        public ICommand CmdClose => cmdClose;

        #endregion
        
        #region Window manipulation Methods



        /// <summary>
        /// Updates both the local copy and the shared WindowState that the window binds through
        /// CollectionDependencyViewModel.
        /// </summary>
        private void MinimizeWindow()
        {
            if (OnCloseRequest != null)
            {
                curWindowState = WindowState.Minimized;
                ((CollectionDependencyViewModel) Settings[0].ViewModel).WindowState.WindowState = WindowState.Minimized;
            }
        }

        private void MaximizeWindow()
        {
            if (OnCloseRequest != null)
            {
                // Toggles the state: Maximized becomes Normal, and any other state becomes
                // Maximized.
                curWindowState = ((CollectionDependencyViewModel)Settings[0].ViewModel).WindowState.WindowState == WindowState.Maximized
                                             ? WindowState.Normal
                                             : WindowState.Maximized;
                
                ((CollectionDependencyViewModel)Settings[0].ViewModel).WindowState.WindowState = curWindowState;
            }
        }
        
        private void RestoreWindow()
        {
            if (OnCloseRequest != null)
            {
                curWindowState = WindowState.Normal;
                ((CollectionDependencyViewModel) Settings[0].ViewModel).WindowState.WindowState = WindowState.Normal;
            }
        }

        /// <summary>
        /// The delegate is copied to a local first, so an unsubscribe between the null check and
        /// the call cannot leave a null handler to invoke.
        /// </summary>
        private void CloseWindow()
        {

            EventHandler handler = OnCloseRequest;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        #endregion
               
    }

}
