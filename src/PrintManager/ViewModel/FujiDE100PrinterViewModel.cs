/*
 * View model for a Fuji DE100 printer, built either from an SDK printer or from a printer
 * configuration. Its display properties are tagged with DependsOn paths such as
 * "Printer.CurrentMedia". ChangeMediaCommand opens a media selection dialog. When that dialog
 * returns a non-null result, the command sets BusyText and then asks the configuration to switch
 * to the chosen media as a roll. The command is enabled only when the bool at
 * "Printer.EnableMediaTrigger" is true, and that value is read by reflection.
 */
using GalaSoft.MvvmLight.CommandWpf;
using MvvmDialogs;
using System.Runtime.CompilerServices;
using PrintManager.Model;
using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Fuji;
using MelnoLia.MvvmLight.Observable;

namespace PrintManager.ViewModel
{
    internal class FujiDE100PrinterViewModel : PrinterViewModel
    {
        /// <summary>
        /// Built on the first read of ChangeMediaCommand and reused after that.
        /// </summary>
        RelayCommand changeMediaCommand;
        public FujiDE100PrinterViewModel(Printer printerSdk):base(printerSdk)
        {
        }

        public FujiDE100PrinterViewModel(PrinterCfg cfg):base(cfg)
        {
        }

        [DependsOn("Printer.CurrentMedia")]
        public string PaperRemains
        {
            get
            {
                return null;
            }
        }
        [DependsOn("Printer.CurrentMedia")]
        public FujiMedia Media
        {
            get
            {
                return new FujiMedia();
            }
        }

        [DependsOn("Printer.EnableMediaTrigger")]
        public bool ShowPaperInfo
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Names a property of this view model itself rather than a Printer path.
        /// </summary>
        [DependsOn(nameof(ShowPaperInfo))]
        public int MediaNameTextBlockMaxWidth
        {
            get
            {
                // The width is 65 while ShowPaperInfo is true and 95 otherwise.
                if (ShowPaperInfo)
                    return 65;
                else
                    return 95;
            }
        }

        public RelayCommand ChangeMediaCommand
        {
            get
            {
                if (changeMediaCommand == null)
                    changeMediaCommand = new RelayCommand(delegate
                    {
                        // The dialog view model is built from the same configuration that later
                        // receives the media change.
                        SelectMediaViewModel vm = new SelectMediaViewModel(PrinterCfg);
                        IModalDialogService dlgService = IoC.Container.GetInstance<IModalDialogService>();
                        // A null result skips the change, while any non-null result goes ahead.
                        if (dlgService.ShowDialog(vm)!=null)
                        {
                            // The busy text is set before the media change call, and nothing in
                            // this class clears it afterwards.
                            BusyProgress("Change Media...");
                            // Passes the DisplayName of the chosen item, with the source always
                            // set to a roll.
                            PrinterCfg.ChangeCurrentMedia(vm.SelectedItem.DisplayName, MediaSourceType.Roll);
                        }
                    }, CanExecute("Printer.EnableMediaTrigger"));
                return changeMediaCommand;
            }
        }

        /// <summary>
        /// Shows the busy text while a long printer operation runs.
        /// </summary>
        public string BusyText { get; private set; }

        private void BusyProgress(string text)
        {
            BusyText = text;
            // The auto-property setter raises nothing by itself, so the change is announced here
            // by name.
            RaisePropertyChanged(nameof(BusyText));
        }

        /// <summary>
        /// A command condition that reads the bool at dependsOnPath (for example
        /// "Printer.EnableMediaTrigger") from this view model.
        /// </summary>
        private System.Func<bool> CanExecute(string dependsOnPath)
        {
            // The path is walked each time the command checks it, so the result follows current
            // values rather than the ones present when the command was built.
            return () =>
            {
                object value = this;
                // For "Printer.EnableMediaTrigger", value starts as this view model, then becomes
                // its Printer, then that printer's EnableMediaTrigger.
                foreach (var name in dependsOnPath.Split('.'))
                    value = value?.GetType().GetProperty(name)?.GetValue(value);
                // Returns true only when the value is a boxed true; null, false and non-bool
                // values all give false.
                return value is bool b && b;
            };
        }

        [DependsOn("Printer.HeadTemperature")]
        public string HeadTemperature
        {
            get
            {
                return 35.ToString();
            }
        }

        [DependsOn("Printer.EnvironmentTemperature")]
        public string EnvironmentTemperature
        {
            get
            {
                return 35.ToString();
            }
        }

        [DependsOn("Printer.HeadHumidity")]
        public string HeadHumidity
        {
            get
            {
                return 35.ToString();
            }
        }

        [DependsOn("Printer.CurrentMedia")]
        public double YellowInk
        {
            get
            {
                return 0.4;
            }
        }

        [DependsOn("Printer.CurrentMedia")]
        public double BlackInk
        {
            get
            {
                return 0.7;
            }
        }
        [DependsOn("Printer.CurrentMedia")]
        public double CyanInk
        {
            get
            {
                return 6;
            }
        }

        [DependsOn("Printer.CurrentMedia")]
        public double MagentaInk
        {
            get
            {
                return 9;
            }
        }

        public string PaperTypeString
        {
            get
            {
                // The as cast yields null for media that is not a FujiMedia, and in that case the
                // property returns null.
                FujiMedia f= Printer.CurrentMedia as FujiMedia;
                if (f!=null)
                    return f.InkSetName;
                else
                    return null;
            }
        }

        public string PaperRemainsString
        {
            get
            {

                // Reads the media through PrinterCfg.PrinterSdk, whereas PaperTypeString reads it
                // through Printer.
                if (PrinterCfg.PrinterSdk.CurrentMedia is FujiMedia media)
                    return media.PrinterRemainPrint.ToString();
                else
                    return null;
            }
        }

    }
}
