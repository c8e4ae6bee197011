/*
 * Gives XAML bindings their view models, resolved from MvvmLight's SimpleIoc container. The static
 * constructor points ServiceLocator at SimpleIoc.Default and registers the view model types before
 * any property is read. Most properties resolve a type from the container by type alone. The
 * PrintersManager property resolves by key, and three design-time properties build a new view
 * model from the first printer in the app settings on every read.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using MelnoLia.SDKPrinters;
using PrintManager.Model;

namespace PrintManager.ViewModel
{
    class ViewModelLocator
    {
        static ViewModelLocator()
        {
            // Runs once, before the first use of the class, so every registration exists before
            // any getter resolves.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            // Registered without a key, so GetInstance by type alone returns the one instance the
            // container creates and keeps.
            SimpleIoc.Default.Register<SplashViewModel>();
            SimpleIoc.Default.Register<MainViewModel>();
            SimpleIoc.Default.Register<SettingsViewModel>();
            SimpleIoc.Default.Register<NoPrinterViewModel>();
            SimpleIoc.Default.Register<PrintersManagerViewModel>();

            SimpleIoc.Default.Register<CitizenPrinterViewModel>();
            SimpleIoc.Default.Register<FujiDX100PrinterViewModel>();
            SimpleIoc.Default.Register<FujiDX400PrinterViewModel>();
            SimpleIoc.Default.Register<GenericPrinterViewModel>();
            SimpleIoc.Default.Register<DryLabPrinterViewModel>();
            SimpleIoc.Default.Register<GenericFilePrinterViewModel>();

            SimpleIoc.Default.Register<MediaCfgViewModel>();
            SimpleIoc.Default.Register<VirtualFormatViewModel>();
            SimpleIoc.Default.Register<FormatAdjustmentViewModel>();
        }

        public SplashViewModel Splash
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SplashViewModel>();
            }
        }

        public MainViewModel Main
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MainViewModel>();
            }
        }

        public SettingsViewModel SettingsViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SettingsViewModel>();
            }
        }

        public PrintersManager PrintersManager
        {
            get
            {
                // Builds a throwaway PrintersManagerViewModel only to read its ViewModelKey. The
                // container then returns the instance it keeps under that key, and its printersMgr
                // field is handed out.
                return SimpleIoc.Default.GetInstance<PrintersManagerViewModel>((new PrintersManagerViewModel()).ViewModelKey).printersMgr;
            }
        }

        public Settings SettingsProvider
        {
            get
            {
                // Returns the settingsProvider field of the container's default SettingsViewModel
                // instance.
                return SimpleIoc.Default.GetInstance<SettingsViewModel>().settingsProvider;
            }
        }

        public UpdateViewModel Update
        {
            get
            {
                return ServiceLocator.Current.GetInstance<UpdateViewModel>();
            }
        }

        public NoPrinterViewModel DesignTimeNoPrinter
        {
            get
            {
                return ServiceLocator.Current.GetInstance<NoPrinterViewModel>();
            }
        }

        public SelectMediaViewModel DesignTimeSelectMedia
        {
            get
            {
                // Requires at least one configured printer, because an empty list throws on index
                // 0. Each read creates a new view model.
                PrinterCfg designTimePrinter = ((App)App.Current).settings.PrintersCfg[0];

                return new SelectMediaViewModel(designTimePrinter);
            }
        }

        public VirtualFormatViewModel DesignTimeVirtualFormatView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<VirtualFormatViewModel>();
            }
        }

        public FormatAdjustmentViewModel DesignTimeFormatAdjustmentView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<FormatAdjustmentViewModel>();
            }
        }

        public CitizenPrinterViewModel DesignTimeCitizenPrinter
        {
            get
            {
                return ServiceLocator.Current.GetInstance<CitizenPrinterViewModel>();
            }
        }

        public FujiDX100PrinterViewModel DesignTimeFujiDX100Printer
        {
            get
            {
                return ServiceLocator.Current.GetInstance<FujiDX100PrinterViewModel>();
            }
        }

        public FujiDX400PrinterViewModel DesignTimeFujiDX400Printer
        {
            get
            {
                return ServiceLocator.Current.GetInstance<FujiDX400PrinterViewModel>();
            }
        }

        public GenericPrinterViewModel DesignTimeGenericPrinter
        {
            get
            {
                return ServiceLocator.Current.GetInstance<GenericPrinterViewModel>();
            }
        }

        public DryLabPrinterViewModel DesignTimeDryLabPrinter
        {
            get
            {
                return ServiceLocator.Current.GetInstance<DryLabPrinterViewModel>();
            }
        }

        public GenericFilePrinterViewModel DesignTimeGenericFilePrinter
        {
            get
            {
                return ServiceLocator.Current.GetInstance<GenericFilePrinterViewModel>();
            }
        }

        public PrinterCfgViewModel DesignTimePrinterCfg
        {
            get
            {
                PrinterCfg designTimePrinter = ((App)App.Current).settings.PrintersCfg[0];

                return new PrinterCfgViewModel(designTimePrinter);
            }
        }

        public MediaCfgViewModel DesignTimeMediaCfg
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MediaCfgViewModel>();
            }
        }

        public FormatCfgViewModel DesignTimeFormatCfg
        {
            get
            {
                PrinterCfg designTimePrinter = ((App)App.Current).settings.PrintersCfg[0];

                // Also requires the first printer to have at least one format.
                FormatCfg formatCfg = designTimePrinter.Formats[0];

                return new FormatCfgViewModel(formatCfg);
            }
        }

        public SettingsCfgViewModel DesignTimeSettingsCfg
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SettingsCfgViewModel>();
            }
        }

        public PathEditorViewModel PathEditor
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PathEditorViewModel>();
            }
        }

        public PngMaskPreviewViewModel DesignTimePngMask
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PngMaskPreviewViewModel>();
            }
        }

        public static ViewModelLocator Instance { get; private set; }

        /// <summary>
        /// Empty; calling it releases nothing.
        /// </summary>
        public static void Cleanup()
        {
        }
    }
}
