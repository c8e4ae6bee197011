/*
 * View model for the no-printer screen. It supplies translated caption and message text, fixed
 * English labels, the configured printer's display name, and a command that asks MainViewModel to
 * scan for printers.
 */
using System.Windows;

using NLog;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;

namespace PrintManager.ViewModel
{
    class NoPrinterViewModel : PrinterViewModel
    {
        /// <summary>
        /// Created once in the constructor, so the getter hands out the same instance every time.
        /// </summary>
        private RelayCommand cmdScan = null;
        public RelayCommand CmdScanForPrinters
        {
            get
            {
                return cmdScan;
            }
        }

        public string TitleString
        {
            get
            {
                return Properties.Translations.Default.MainForm_NoPrinterFoundCaption;
            }
        }

        public string MessageString
        {
            get
            {
                return Properties.Translations.Default.MainForm_NoPrinterFound;
            }
        }

        public string ButtonString
        {
            get
            {
                return "Install";
            }
        }

        public string GeneralPrinterSetupTitle
        {
            get
            {
                return "General printer settings";
            }
        }

        public string GeneralPrinterInfo
        {
            get
            {
                // Null-conditional access yields null instead of throwing when no PrinterCfg is
                // set.
                return PrinterCfg?.DisplayName;
            }
        }

        public bool IsPocAvailable { get; set; }

        public string TileText { get; set; }

        public bool ZeroDetected { get; set; }

        /// <summary>
        /// These auto-properties raise no change notification, so values assigned here or later are
        /// not announced to views on their own.
        /// </summary>
        public NoPrinterViewModel(): base()
        {
            IsPocAvailable = false;
            TileText = "New Printer";
            ZeroDetected = true;
            // The main window's view model is the locator's shared instance.
            cmdScan = new RelayCommand(async () => await SimpleIoc.Default.GetInstance<MainViewModel>().ScanForPrinters());
        }
    }
}
