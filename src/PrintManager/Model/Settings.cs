/*
 * Holds the program's main settings, serialized to an XML file through SerializingHelper, and the
 * printer configurations kept as one file each under the Printers folder. Initialize sets
 * defaults: it creates the hot folder, makes an empty printer collection and reads the spooler
 * state. Reload works out MainSettingsPath and copies the stored values onto this instance, and
 * ReloadPrinters fills the collection from disk. Save writes the main file, then the printers that
 * have no source file yet. MainSettingsPath is static, so every instance shares it, and Reload and
 * Save both reassign it.
 */
using System;
using System.IO;
using PrintManager.HelperClasses;
using MelnoLia.MvvmLight.ObservableExtensions;
using PrintManager.Core;
using System.ServiceProcess;
using System.Linq;
using NLog;
using System.Collections.Generic;

namespace PrintManager.Model
{
    public class Settings : BaseCfg
    {
        /// <summary>
        /// Instance field, computed at construction from the settings folder; it is used as the
        /// default whenever no hot folder is stored.
        /// </summary>
        private string HOT_FOLDER_DEF_PATH = Path.Combine(ProgramSettingsManager.SettingsFolder, "HotFolder");

        /// <summary>
        /// Set in Initialize from App.AppVersion; the Version constructor throws if that string is
        /// not a valid version.
        /// </summary>
        private static Version currentVersion;

        private TrulyObservableCollection<PrinterCfg> printers;

        /// <summary>
        /// Kept out of the main XML file, because printers are stored in their own files under
        /// DestinationPath.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TrulyObservableCollection<PrinterCfg> PrintersCfg
        {
            get
            {
                return printers;
            }
            set
            {
                printers = value;
            }
        }

        private string hotFolderBasePath;
        public string HotFolderBasePath
        {
            get
            {
                return hotFolderBasePath;
            }
            set
            {
                hotFolderBasePath = value;
            }
        }

        private bool autoStart;
        public bool AutoStart
        {
            get { return autoStart; }
            set
            {
                autoStart = value;
            }
        }

        private bool enableTraceLogLevel;
        public bool EnableTraceLogLevel
        {
            get { return enableTraceLogLevel; }
            set
            {
                enableTraceLogLevel = value;
            }
        }

        private string forcedEpsonDllPath;
        public string ForcedEpsonDllPath
        {
            get
            {
                return forcedEpsonDllPath;
            }
            set
            {
                forcedEpsonDllPath = value;
            }
        }

        private string forcedFujiDllPath;
        public string ForcedFujiDllPath
        {
            get
            {
                return forcedFujiDllPath;
            }
            set
            {
                forcedFujiDllPath = value;
            }
        }

        private bool showUnknownPaperDialog;
        public bool ShowUnknownPaperDialog
        {
            get { return showUnknownPaperDialog; }
            set
            {
                showUnknownPaperDialog = value;
            }
        }

        public Settings()
        {
        }

        /// <summary>
        /// Replaces the list with the printers stored under DestinationPath: one printer file per
        /// printer, ordered by IndexOnList.
        /// </summary>
        public void ReloadPrinters()
        {
            // The collection must exist, which Initialize ensures; called earlier, this throws. A
            // missing Printers folder leaves the list empty.
            printers.Clear();
            foreach (PrinterCfg dr in loadPrinters())
            {
                printers.Add(dr);
            }
        }

        private IEnumerable<PrinterCfg> loadPrinters()
        {
            if (!Directory.Exists(DestinationPath))
                return Enumerable.Empty<PrinterCfg>();
            // Reads only the top-level "*.xml" files and skips those for which PrinterCfg.Load
            // returns null. ToList loads every file before the caller starts adding.
            return Directory.GetFiles(DestinationPath, "*.xml").Select(f => PrinterCfg.Load(f, this)).Where(p => p != null).OrderBy(p => p.IndexOnList).ToList();
        }

        /// <summary>
        /// Root folder of the printer configurations.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string DestinationPath => Path.Combine(appDataDirectory, "Printers") + Path.DirectorySeparatorChar;

        private static string appDataDirectory => ProgramSettingsManager.SettingsFolder;

        /// <summary>
        /// Shared across all instances. It may hold a full path or, after MainSettingsName runs on
        /// a null value, only a file name.
        /// </summary>
        public static string MainSettingsPath { get; set; }

        public static string DefaultMainSettingsPath => Path.Combine(appDataDirectory, XmlSettings.MAIN_SETTINGS_NO_ROAMING_NAME);

        [System.Xml.Serialization.XmlIgnore]
        public bool IsSpoolerRunning
        {
            get; private set;
        }

        private static bool checkSpooler()
        {
            // Reading Status throws when the "Spooler" service cannot be queried; Initialize
            // catches that and leaves IsSpoolerRunning false.
            ServiceController sc = new ServiceController("Spooler");

            return sc.Status == ServiceControllerStatus.Running;
        }

        public static LanguageDictionary SetLanguageDictionary { get; } = new LanguageDictionary();

        public static SettingsWindowState SettingsVM { get; } = new SettingsWindowState();

        public static string SpoolerNotRunningWarning
        {
            get
            {
                // Fills the localized template's two placeholders with the service name and the
                // stopped-device message.
                return string.Format(
                    LanguageResources.Localized.LAUNCH_DEVICE_NOT_USABLE, "SPOOLER", LanguageResources.Localized.ERR_DEVICE_STOPPED);
            }
        }

        public void Initialize()
        {
            if (!Directory.Exists(HOT_FOLDER_DEF_PATH))
            {
                Directory.CreateDirectory(HOT_FOLDER_DEF_PATH);
            }

            printers = new TrulyObservableCollection<PrinterCfg>();

            hotFolderBasePath = HOT_FOLDER_DEF_PATH;

            autoStart = false;
            enableTraceLogLevel = false;
            showUnknownPaperDialog = false;

            try
            {
                // Failure is only logged as a warning, so startup continues with IsSpoolerRunning
                // left false.
                IsSpoolerRunning = checkSpooler();
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "Print spooler state unknown");
            }

            currentVersion = new Version(App.AppVersion);
        }

        /// <summary>
        /// An empty MainSettingsPath falls back to the default path. When the file at the path is
        /// missing, both branches move to the default path, write this instance there if needed and
        /// call Reload again. That second pass then reads the file just written. For example, a
        /// missing desktop file leads to a load of the default file.
        /// </summary>
        public override void Reload()
        {
            try
            {
                if (String.IsNullOrEmpty(Settings.MainSettingsPath))
                {
                    Settings.MainSettingsPath = DefaultMainSettingsPath;
                }

                if (!File.Exists(Settings.MainSettingsPath))
                {
                    if (Settings.MainSettingsPath.StartsWith(App.DesktopPath))
                    {
                        Settings.MainSettingsPath = DefaultMainSettingsPath;

                        if (File.Exists(Settings.MainSettingsPath))
                        {
                            Reload();
                        }
                        else
                        {
                            SerializingHelper.Save(Settings.MainSettingsPath, this);

                            Reload();
                        }
                    }
                    else 
                    {
                        Settings.MainSettingsPath = DefaultMainSettingsPath;                        

                        if (!File.Exists(Settings.MainSettingsPath))
                        {
                            SerializingHelper.Save(Settings.MainSettingsPath, this);
                        }

                        Reload();
                    }
                }
                else
                {
                    // Loads a separate instance and copies selected properties onto this one, so
                    // existing references to this object see the new values. The printer list is
                    // not part of the copy.
                    object obj = SerializingHelper.Load(Settings.MainSettingsPath, this.GetType());

                    Settings obSettings = (Settings)obj;

                    ensureHiddenSettingsInFile(Settings.MainSettingsPath);

                    // An empty stored hot folder falls back to the default under the settings
                    // folder.
                    if (String.IsNullOrEmpty(obSettings.HotFolderBasePath))
                    {
                        HotFolderBasePath = HOT_FOLDER_DEF_PATH;
                    }
                    else
                    {
                        HotFolderBasePath = obSettings.HotFolderBasePath;
                    }
                    Name = obSettings.Name;
                    AutoStart = obSettings.AutoStart;
                    EnableTraceLogLevel = obSettings.EnableTraceLogLevel;
                    ForcedEpsonDllPath = obSettings.ForcedEpsonDllPath;
                    ForcedFujiDllPath = obSettings.ForcedFujiDllPath;
                    ShowUnknownPaperDialog = obSettings.ShowUnknownPaperDialog;
                    LanguageETags = obSettings.LanguageETags;
                    BCLCulture = obSettings.BCLCulture;
                    // Cleared after the copy, since the setters above just assigned every stored
                    // value.
                    IsModified = false;

                    LogManager.Flush();

                    Settings.Logger.Debug(this);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an unreadable file, is shown as a warning; properties not
                // yet copied keep their previous values.
                MyMessageBox.Warn(ex.Message);
            }
        }

        /// <summary>
        /// Writes this instance only when no file exists at the path; an existing file is left
        /// untouched.
        /// </summary>
        private void ensureHiddenSettingsInFile(string path)
        {
            if (!File.Exists(path))
            {
                SerializingHelper.Save(path, this);
            }
        }


        public override void Save()
        {
            // Keeps only the file name of the current path and places it in the settings folder.
            // For example, "D:\Export\main.xml" becomes main.xml under the settings folder, and
            // later Reload calls read from there.
            MainSettingsPath = Path.Combine(appDataDirectory,
                MainSettingsName);

            SerializingHelper.Save(MainSettingsPath, this);

            // Printers added since the load (a scan finds them) have no file yet: they are
            // stored with the settings they now belong to.
            foreach (PrinterCfg printer in printers?.Where(p => p.SourcePath == null).ToList() ?? new List<PrinterCfg>())
            {
                // Parent is set before Save, because the printer belongs to these settings and is
                // written with them.
                printer.Parent = this;
                printer.Save();
            }
        }

        public List<LanguageETag> LanguageETags { get; set; } = new List<LanguageETag>();

        /// <summary>
        /// Culture name of the user interface texts; empty for the built-in texts.
        /// </summary>
        public string BCLCulture { get; set; }

        /// <summary>
        /// The program's main settings, as PrepareCfgDb loaded them.
        /// </summary>
        public static Settings Default { get; set; }

        /// <summary>
        /// A null path is first replaced by the default file name. FileInfo.Name then returns only
        /// the last path segment.
        /// </summary>
        public static string MainSettingsName
        {
            get
            {
                if (Settings.MainSettingsPath == null)
                {
                    Settings.MainSettingsPath = XmlSettings.MAIN_SETTINGS_NO_ROAMING_NAME;
                }

                return $"{new FileInfo(Settings.MainSettingsPath).Name}";
            }
        }

        protected static readonly Logger Logger = LogManager.GetLogger(nameof(Settings));

        /// <summary>
        /// Replaces PrintersCfg with a new collection sorted by descending total of the named
        /// statistic over each printer's formats. For example, totals of 3 and 7 put the 7 first.
        /// Any other property name leaves the order unchanged.
        /// </summary>
        private void PrintersCfg_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (args.PropertyName.Equals("TodayFormat"))
            {
                PrintersCfg = new TrulyObservableCollection<PrinterCfg>(PrintersCfg.OrderByDescending(p => p.Formats.Sum(f => f.FormatStatisticsCfg.TodayFormat)));
            }
            if (args.PropertyName.Equals("TotalFormat"))
            {
                PrintersCfg = new TrulyObservableCollection<PrinterCfg>(PrintersCfg.OrderByDescending(p => p.Formats.Sum(f => f.FormatStatisticsCfg.TotalFormat)));
            }
            if (args.PropertyName.Equals("TodayPrint"))
            {
                PrintersCfg = new TrulyObservableCollection<PrinterCfg>(PrintersCfg.OrderByDescending(p => p.Formats.Sum(f => f.FormatStatisticsCfg.TodayPrint)));
            }
            if (args.PropertyName.Equals("TotalPrint"))
            {
                PrintersCfg = new TrulyObservableCollection<PrinterCfg>(PrintersCfg.OrderByDescending(p => p.Formats.Sum(f => f.FormatStatisticsCfg.TotalPrint)));
            }
        }

        /// <summary>
        /// The settings window's layout and tree nodes kept with these settings; made on first use,
        /// so settings without a window load no WPF type.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal PrintManager.ViewModel.SettingsConfig SettingsConfig => settingsConfig ?? (settingsConfig = new PrintManager.ViewModel.SettingsConfig());

        private PrintManager.ViewModel.SettingsConfig settingsConfig;
    }
}
