using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media.Effects;
using GalaSoft.MvvmLight;
using MelnoLia.MvvmLight.ObservableExtensions;
using PrintManager.Model;

namespace PrintManager.ViewModel
{
    // The settings tree of the settings window: its configuration nodes, their view models and the
    // window layout kept with the settings. Members are those the settings window calls.

    /// <summary>An application node of the settings tree, with its printers.</summary>
    public class AppCfg : BaseCfg
    {
        public ObservableCollection<PrinterCfg> PrinterCfgs { get; } = new ObservableCollection<PrinterCfg>();
    }

    /// <summary>A print hub node of the settings tree, with its printers.</summary>
    public class PrintHubCfg : BaseCfg
    {
        public ObservableCollection<PrinterCfg> PrinterCfgs { get; } = new ObservableCollection<PrinterCfg>();
    }

    /// <summary>A print job's configuration.</summary>
    public class JobCfg : BaseCfg
    {
    }

    /// <summary>A print job shown in a printer panel's list.</summary>
    public class Job
    {
        public BaseCfg ConfigModel { get; set; }
    }

    /// <summary>The printer control panel of another product; no panel here has icons to load.</summary>
    internal class PrintCtrlViewModel : ViewModelBase
    {
        public void LoadIcons()
        {
        }
    }

    internal class AppCfgViewModel : BaseCfgViewModel
    {
        public AppCfgViewModel(BaseCfg cfg, bool isExpanded, bool isSelected, SettingsViewModel settingsViewModel)
        {
            ConfigModel = cfg;
            cfg.IsExpanded = isExpanded;
            cfg.IsSelected = isSelected;
        }

        public JobCfg JobCfg { get; set; }
    }

    internal class PrintHubCfgViewModel : BaseCfgViewModel
    {
        public PrintHubCfgViewModel(BaseCfg cfg, bool isExpanded, bool isSelected, SettingsViewModel settingsViewModel)
        {
            ConfigModel = cfg;
            cfg.IsExpanded = isExpanded;
            cfg.IsSelected = isSelected;
        }
    }

    /// <summary>The settings node of one printer (PrinterCfgView).</summary>
    internal class PrinterCfgViewModel : BaseCfgViewModel
    {
        public PrinterCfgViewModel(PrinterCfg cfg)
        {
            ConfigModel = cfg;
        }

        public PrinterCfgViewModel(BaseCfg cfg, bool isExpanded, bool isSelected, SettingsViewModel settingsViewModel, AppCfg appCfg)
        {
            ConfigModel = cfg;
            cfg.IsExpanded = isExpanded;
            cfg.IsSelected = isSelected;
        }
    }

    /// <summary>The root node of a settings collection.</summary>
    internal class CfgSettingsViewModel : BaseCfgViewModel
    {
        public SettingsValue<CfgAppHotFolder> Settings { get; } = new SettingsValue<CfgAppHotFolder> { Value = new CfgAppHotFolder() };
    }

    /// <summary>The view model of a settings collection, holding the settings window's state.</summary>
    internal class CollectionDependencyViewModel : BaseCfgViewModel
    {
        public WindowStateHolder WindowState { get; } = new WindowStateHolder();
    }

    internal class WindowStateHolder : ObservableObject
    {
        private System.Windows.WindowState windowState;

        public System.Windows.WindowState WindowState
        {
            get => windowState;
            set => Set(nameof(WindowState), ref windowState, value);
        }
    }

    public class SettingsValue<T>
    {
        public T Value { get; set; }
    }

    /// <summary>The settings collections shown by the settings window.</summary>
    public class SettingsProperty : SettingsValue<TrulyObservableCollection<Model.Settings>>
    {
    }

    /// <summary>Position and shadow of the settings window.</summary>
    public class CfgLayout
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Depth { get; set; } = 5;
        public double Opacity { get; set; } = 0.5;
        public string ShadowColor { get; set; }
        public double BlurRadius { get; set; } = 10;
    }

    /// <summary>The application, print hub and printer nodes of a settings collection.</summary>
    public class CfgAppHotFolder
    {
        public ObservableCollection<AppCfg> AppCfgs { get; } = new ObservableCollection<AppCfg>();
        public ObservableCollection<PrintHubCfg> PrintHubCfgs { get; } = new ObservableCollection<PrintHubCfg>();
        public ObservableCollection<PrinterCfg> PrinterCfgs { get; } = new ObservableCollection<PrinterCfg>();
        public Dictionary<AppCfg, ObservableCollection<PrinterCfg>> AppCfgGroup { get; } = new Dictionary<AppCfg, ObservableCollection<PrinterCfg>>();

        public bool GetIsModified() => Any(c => c.IsModified);

        public bool GetHasError() => Any(c => c.HasError);

        private bool Any(Func<BaseCfg, bool> test)
        {
            foreach (var cfg in AppCfgs) if (test(cfg)) return true;
            foreach (var cfg in PrintHubCfgs) if (test(cfg)) return true;
            foreach (var cfg in PrinterCfgs) if (test(cfg)) return true;
            return false;
        }
    }

    /// <summary>What a settings collection keeps for the settings window.</summary>
    public class SettingsConfig
    {
        public CfgLayout CfgLayout { get; } = new CfgLayout();
        public DropShadowEffect MetroWindowDropShadowEffect { get; } = new DropShadowEffect();
        public CfgAppHotFolder CfgAppHotFolder { get; } = new CfgAppHotFolder();
    }

    /// <summary>Settings of the print manager's settings window.</summary>
    internal class PrintManagerSettingsCfgCfg
    {
        private static readonly PrintManagerSettingsCfgCfg instance = new PrintManagerSettingsCfgCfg();

        public static PrintManagerSettingsCfgCfg GetInstance() => instance;

        public string LogName => "PrintManager";

        public bool ShowCitizenPrinterControls { get; set; }
    }

    internal static class BaseCfgExtensions
    {
        public static bool GetIsModified(this BaseCfg cfg) => cfg.IsModified;

        public static bool GetHasError(this BaseCfg cfg) => cfg.HasError;
    }
}
