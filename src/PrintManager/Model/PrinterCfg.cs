/*
 * Holds one printer's settings, written by SerializingHelper to a file beside a folder named after
 * the printer; the *.xml files in that folder are loaded as its medias. Load deserializes the
 * file, attaches the parent Settings, then reads the medias. Parent must be set before any path is
 * computed, because DestinationPath and Save both build on Parent.DestinationPath. The work mode
 * and physical name are pushed into the attached SDK Printer when their setters run, and the work
 * mode reverts when no usable driver matches the configured model and brand. For virtual (dry-lab)
 * printers, printers added to DryLabPrinters are found by name among the parent's printers, and
 * their SDK objects are added as slaves of the dry-lab SDK.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using NLog;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.MvvmLight.ObservableExtensions;
using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Drylab;
using PrintManager.ViewModel;
using PrintManager.Services;

namespace PrintManager.Model
{
    /// <summary>
    /// Equality against a string compares only Name, so a printer can be matched directly by its
    /// name.
    /// </summary>
    public class PrinterCfg : BaseCfg, IEquatable<string>
    {
        /// <summary>
        /// Path of the printer file last loaded or saved; Reload reads it back, and Save recomputes
        /// it from the current directory name.
        /// </summary>
        [XmlIgnore]
        public string SourcePath { get; set; }

        private PrinterModel? printerModel;
        /// <summary>
        /// Together with PrinterBrand, this is the key that ConfigDriver and EffectiveDriver pass
        /// to the driver catalogue; null is passed as is.
        /// </summary>
        public PrinterModel? PrinterModel
        {
            get
            {
                return printerModel;
            }
            set
            {
                printerModel = value;
            }
        }

        private PrinterBrand? printerBrand;
        public PrinterBrand? PrinterBrand
        {
            get
            {
                return printerBrand;
            }
            set
            {
                printerBrand = value;
            }
        }

        /// <summary>
        /// Switches DisplayName, PrinterDirectoryName, the EffectiveDriver lookup, media change
        /// checks and dry-lab slave handling.
        /// </summary>
        public bool IsVirtualPrinter { get; set; }
        public string VirtualPrinterName
        {
            get { return virtualPrinterName; }
            set { virtualPrinterName = value; }
        }
        public bool IsFilePrinter
        {
            get { return isFilePrinter; }
            set { isFilePrinter = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool? IgnoreExtendedRefreshMode { get; set; }
        /// <summary>
        /// XmlSerializer calls a ShouldSerializeX method by convention, and a false result while
        /// the value is null leaves the element out of the file.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeIgnoreExtendedRefreshMode( ) => IgnoreExtendedRefreshMode.HasValue;

        private bool isDryLab;

        private TrulyObservableCollection<PrinterKeyDef> slavePrinters;

        private TrulyObservableCollection<MediaCfg> medias;

        private Settings parent;

        private string virtualPrinterName;

        private bool baseOnCustomMedia;

        private bool baseOnCustomFormat;

        private Printer printerSdk;

        private bool isFilePrinter;

        private string filePrinterDefDestPath;

        private int indexOnList;

        private string physicalName;

        private PrinterWorkMode? workMode;

        private bool addEndOfOrderMarker;

        private bool enableSheetFeeder;

        /// <summary>
        /// Not serialized directly: WorkModeXml carries the value to and from the file as text, so
        /// loading goes through SetWorkModeFromFile and neither raises a change nor touches the
        /// SDK.
        /// </summary>
        [XmlIgnore]
        public PrinterWorkMode? WorkMode
        {
            get { return workMode; }
            set
            {
                // Only a real change is processed: the new value is stored, announced and pushed
                // to the SDK, and SDK failures are logged rather than thrown.
                if (value != workMode)
                {
                    var old = workMode;
                    workMode = value;
                    RaisePropertyChanged(nameof(WorkMode));

                    try
                    {
                        ApplyWorkModeToSdk();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, "Unable to apply printer work mode");
                    }

                    // The brand and model types are fully qualified because the PrinterBrand and
                    // PrinterModel properties hide those type names inside this class. With no
                    // driver, or one whose brand or model is Other, the field goes back to the
                    // previous value and the change is raised again, so bindings show the old
                    // mode.
                    if (EffectiveDriver == null || EffectiveDriver.Brand == MelnoLia.SDKPrinters.PrinterBrand.Other || EffectiveDriver.Model == MelnoLia.SDKPrinters.PrinterModel.Other)
                    {
                        workMode = old;
                        RaisePropertyChanged(nameof(WorkMode));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the field, with no change event, SDK update or driver check, so a file can
        /// restore any mode that parses.
        /// </summary>
        internal void SetWorkModeFromFile( PrinterWorkMode? mode ) {
            workMode = mode;
        }

        [XmlElement("WorkMode")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string WorkModeXml
        {
            get => workMode?.ToString();
            // Text that doesn't parse, including a null or missing value, becomes a null mode;
            // Enum.TryParse also accepts numeric text, so "1" maps to the member with that value.
            set => SetWorkModeFromFile(Enum.TryParse(value, out PrinterWorkMode mode) ? mode : (PrinterWorkMode?)null);
        }
        /// <summary>
        /// Leaves the WorkMode element out when no mode is set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeWorkModeXml() => workMode.HasValue;

        /// <summary>
        /// The driver based on the selected Model + Brand in settings.
        /// </summary>
        [XmlIgnore]
        public PrinterDriver ConfigDriver
        {
            get
            {
                // Null when the driver catalogue has no printer of this model and brand.
                return DetectPrinterService.GetCompatiblePrinter(PrinterModel, PrinterBrand);
            }
        }

        [XmlIgnore]
        public PrinterDriver EffectiveDriver
        {
            // For a virtual printer with a physical name, the catalogue is asked first and a
            // non-null match is returned; otherwise, or when that match is null, the result is
            // ConfigDriver, which uses the same model and brand.
            get
            {
                if (IsVirtualPrinter && !string.IsNullOrEmpty(physicalName))
                {
                    var comp = DetectPrinterService.GetCompatiblePrinter(PrinterModel, PrinterBrand);
                    if (comp != null)
                        return comp;
                }
                return ConfigDriver;
            }
        }

        /// <summary>
        /// Does nothing until an SDK printer is attached, or while no mode is set; when both are
        /// present, the SDK's mode is overwritten.
        /// </summary>
        private void ApplyWorkModeToSdk()
        {
            if (printerSdk == null)
                return;
            if (WorkMode == null)
                return;
            printerSdk.WorkMode = WorkMode.Value;
        }

        /// <summary>
        /// Fills in a work mode only while none is set and a driver exists, so an explicit mode is
        /// never replaced here.
        /// </summary>
        private void EnsureWorkModeForDriver()
        {
            if (WorkMode != null)
                return;                // already explicitly set
            var drv = EffectiveDriver;
            if (drv == null)
                return;
            // Restore from saved XML if present
            if (!string.IsNullOrEmpty(WorkModeXml))
            {
                if (Enum.TryParse(WorkModeXml, out PrinterWorkMode savedMode))
                {
                    // Only restore if driver supports unidirectional mode
                    // or if the saved mode is frontend
                    bool supportsMode = false;
                    try
                    {
                        PrinterWorkMode unidirectional = PrinterWorkMode.Sdk;
                        supportsMode = drv.SupportedWorkModes.Contains(unidirectional);
                    }
                    catch { }

                    // A parsed saved mode is kept when the driver lists Sdk among its supported
                    // modes, or when the saved mode is Generic; an exception while reading
                    // SupportedWorkModes counts as unsupported.
                    if (supportsMode || savedMode == PrinterWorkMode.Generic)
                    {
                        WorkMode = savedMode;
                        return;
                    }
                }
            }

            // Otherwise the driver's default is used, but only when the driver supports Sdk mode;
            // with no Sdk support, or after an exception, the mode stays null. Assigning through
            // the WorkMode setter pushes the value to the SDK and reverts it if the driver is
            // unusable.
            PrinterWorkMode? driverDefault = null;
            try
            {
                PrinterWorkMode unidirectional = PrinterWorkMode.Sdk;
                if (drv.SupportedWorkModes.Contains(unidirectional))
                {
                    driverDefault = drv.DefaultWorkMode;
                }
            }
            catch { }
            WorkMode = driverDefault; // may be null
        }

        public bool AddEndOfOrderMarker
        {
            get { return addEndOfOrderMarker; }
            set { addEndOfOrderMarker = value; }
        }

        public bool EnableSheetFeeder
        {
            get { return enableSheetFeeder; }
            set { enableSheetFeeder = value; }
        }

        public string FilePrinterDefDestPath
        {
            get { return filePrinterDefDestPath; }
            set
            {
                // Assigning the same value does nothing; on a real change to a printer that is not
                // unselected, SelectForChanges runs before the new value is stored.
                if (filePrinterDefDestPath != value)
                {
                    if (!IsUnselected)
                        SelectForChanges();
                    filePrinterDefDestPath = value;
                }
            }
        }

        private string filePrinterDefPattern;
        public string FilePrinterDefPattern
        {
            get { return filePrinterDefPattern; }
            set
            {
                if (filePrinterDefPattern != value)
                {
                    if (!IsUnselected)
                        SelectForChanges();
                    filePrinterDefPattern = value;
                }
            }
        }

        private ConnectionTypes connectionType;

        /// <summary>
        /// Assigning a collection subscribes to its changes, so printers added later reach the
        /// dry-lab SDK. Printers already in the assigned collection are not passed on by this
        /// setter, and null only clears the reference.
        /// </summary>
        public TrulyObservableCollection<PrinterKeyDef> DryLabPrinters
        {
            get => this.slavePrinters;
            set
            {
                if (this.slavePrinters == value)
                    return;
                this.slavePrinters = value;
                if (this.slavePrinters != null)
                    this.slavePrinters.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(this.DryLabPrinters_CollectionChanged);
            }
        }

        public ConnectionTypes ConnectionType
        {
            get
            {
                return this.connectionType;
            }
            set
            {
                this.connectionType = value;
            }
        }

        private DryLabPrintMode printMode;
        public DryLabPrintMode PrintMode
        {
            get
            {
                return this.printMode;
            }
            set
            {
                this.printMode = value;
            }
        }

        public int IndexOnList
        {
            get
            {
                return indexOnList;
            }
            set
            {
                indexOnList = value;
            }
        }

        public string PhysicalName
        {
            get { return physicalName; }
            set
            {
                // The SDK's printer name follows this value only while an SDK object is attached;
                // setting it before PrinterSdk leaves the SDK untouched. A non-empty name also
                // switches EffectiveDriver to its virtual-printer lookup.
                if (value != physicalName)
                {
                    physicalName = value;

                    if (printerSdk != null)
                        printerSdk.PrinterName = physicalName;
                }
            }
        }

        [XmlIgnore]
        [DependsOn("IsVirtualPrinter")]
        public bool IsPhysicalPrinter
        {
            get { return !IsVirtualPrinter; }
        }

        [XmlIgnore]
        public TrulyObservableCollection<MediaCfg> Medias
        {
            get { return medias; }
            set
            {
                if (medias == value)
                    return;
                medias = value;
            }
        }

        /// <summary>
        /// Example: with Parent.DestinationPath "cfg" and PrinterDirectoryName "Alpha", the result
        /// is Path.Combine("cfg", "Alpha") plus a separator, which is the folder LoadMedias reads
        /// and Save creates.
        /// </summary>
        [XmlIgnore]
        public string DestinationPath
        {
            get
            {
                // Throws when Parent is null. Ends with a separator: the media files are named
                // by appending to it.
                return Path.Combine(Parent.DestinationPath, PrinterDirectoryName) + Path.DirectorySeparatorChar;
            }
        }

        [XmlIgnore]
        public Settings Parent
        {
            get { return parent; }
            set
            {
                parent = value;
            }
        }

        [XmlIgnore]
        [DependsOn("Name", "VirtualPrinterName")]
        public string DisplayName
        {
            get
            {
                // A virtual printer with a virtual name shows as "Name (VirtualName)", for example
                // "Alpha (Beta)"; any other printer shows just Name.
                return IsVirtualPrinter && !string.IsNullOrEmpty(VirtualPrinterName) ? $"{Name} ({VirtualPrinterName})" : Name;
            }
        }

        /// <summary>
        /// Built by the same rule as DisplayName, and it names both the printer file and the media
        /// folder, so changing Name or VirtualPrinterName changes where Save writes.
        /// </summary>
        [DependsOn("Name", "VirtualPrinterName")]
        [XmlIgnore]
        public string PrinterDirectoryName
        {
            get
            {
                return IsVirtualPrinter && !string.IsNullOrEmpty(VirtualPrinterName) ? $"{Name} ({VirtualPrinterName})" : Name;
            }
        }

        [XmlIgnore]
        [DependsOn("IsUnselected", "IsNew")]
        public bool IsAddPrinterHolder
        {
            // True for a new printer that is still unselected.
            get { return IsNew && IsUnselected; }
        }

        [XmlIgnore]
        public LocalPrinterInfo LocalPrinterInfo { get; private set; }

        /// <summary>
        /// Returns the same object as PrinterSdk.
        /// </summary>
        [XmlIgnore]
        public Printer PhysicalPrinterSdk { get { return printerSdk; } }

        [XmlIgnore]
        public Printer PrinterSdk
        {
            get
            {
                return printerSdk;
            }
            set
            {
                // Replacing the SDK object does not copy PhysicalName or WorkMode into it; those
                // reach the SDK only when their own setters run while it is attached.
                if (value == printerSdk)
                    return;
                printerSdk = value;
            }
        }

        public void RefreshDefinedMedias()
        {
            // Rebuilds the field in IndexOnList order without going through the Medias setter;
            // medias must not be null, since OrderBy throws ArgumentNullException on null.
            var oldMedias = medias;
            medias = new TrulyObservableCollection<MediaCfg>(oldMedias.OrderBy(m => m.IndexOnList));
            foreach (var m in oldMedias)
            {
                // Physical printers check each media against the previous list. When this printer
                // is unselected and matches the settings' selected printer by Name and
                // VirtualPrinterName, that printer's selected media is marked selected, once per
                // media.
                if (!IsVirtualPrinter)
                    m.CheckIfIsChanged(oldMedias);
                if (IsUnselected
                    && Name == Settings.SettingsVM.PrinterList.SelectedPrinter.Name
                    && VirtualPrinterName == Settings.SettingsVM.PrinterList.SelectedPrinter.VirtualPrinterName)
                    Settings.SettingsVM.PrinterList.SelectedPrinter.SelectedMedia.IsSelected = true;
            }
        }

        /// <summary>
        /// NewItems is null for removals and resets, so only additions reach the SDK.
        /// </summary>
        private void DryLabPrinters_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => AddNewItemsToVirtualPrinterSdk(e.NewItems?.OfType<PrinterKeyDef>());

        private void AddNewItemsToVirtualPrinterSdk(IEnumerable<PrinterKeyDef> items)
        {
            // Only virtual (dry-lab) printers with an attached SDK take new items.
            var dryLab = printerSdk as DryLabPrinter;
            if (items == null || !IsVirtualPrinter || dryLab == null)
                return;
            foreach (var newP in items)
            {
                // The slave is the SDK printer of the configured printer of that name; one already
                // listed is skipped.
                var slave = Parent?.PrintersCfg?.FirstOrDefault(p => p.Name == newP.PrinterName)?.PrinterSdk;
                if (slave != null && !dryLab.SlavePrinters.Contains(slave))
                    dryLab.SlavePrinters.Add(slave);
            }
            // After the new items are handled, an unselected printer marks the media of the
            // settings' selected printer as selected.
            if (IsUnselected)
                Settings.SettingsVM.PrinterList.SelectedPrinter.SelectedMedia.IsSelected = true;
        }

        /// <summary>
        /// The media selected in the settings window.
        /// </summary>
        [XmlIgnore]
        public MediaCfg SelectedMedia { get; set; }

        /// <summary>
        /// All formats of the printer, media by media.
        /// </summary>
        [XmlIgnore]
        public List<FormatCfg> Formats => medias?.Where(m => m.Formats != null).SelectMany(m => m.Formats).ToList() ?? new List<FormatCfg>();

        /// <summary>
        /// Loads the medias (each with its formats) stored in DestinationPath, ordered by
        /// IndexOnList.
        /// </summary>
        public void LoadMedias()
        {
            // Reads only the top level of the folder, drops files for which MediaCfg.Load returns
            // null, and gives an empty list when the folder is missing. Parent is required here,
            // through DestinationPath.
            var loaded = Directory.Exists(DestinationPath)
                ? Directory.GetFiles(DestinationPath, "*.xml").Select(f => MediaCfg.Load(f, this, true)).Where(m => m != null).OrderBy(m => m.IndexOnList).ToList()
                : new List<MediaCfg>();
            // Cleared so that freshly read medias count as unmodified.
            foreach (var m in loaded)
                m.IsModified = false;
            Medias = new TrulyObservableCollection<MediaCfg>(loaded);
        }

        /// <summary>
        /// Loads a printer file (the printer folder's name plus ".xml", beside the folder) and its
        /// medias; null when the file can't be read.
        /// </summary>
        public static PrinterCfg Load(string path, Settings parent)
        {
            try
            {
                // Any failure, including a null parent that makes LoadMedias throw through
                // DestinationPath, is logged with the path and turns into a null result.
                var printer = (PrinterCfg)SerializingHelper.Load(path, typeof(PrinterCfg));
                // Set before LoadMedias, because the media folder is derived from it.
                printer.Parent = parent;
                printer.SourcePath = path;
                printer.LoadMedias();
                // Reset last, so that loading leaves the printer unmodified.
                printer.IsModified = false;
                return printer;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, LoadPrinterError + " " + path);
                return null;
            }
        }

        public override void Reload()
        {
            // Reads a fresh copy from SourcePath and adopts only its medias, which were loaded
            // with that copy passed as their printer. All other settings of this instance stay as
            // they are, and a failed load changes nothing.
            var stored = Load(SourcePath, Parent);
            if (stored != null)
                Medias = stored.Medias;
        }

        public override void Save()
        {
            // The file name is recomputed from the current PrinterDirectoryName, so after a rename
            // the file goes to a new path and the file at the previous SourcePath is not touched
            // here. Medias are not written by this method.
            SourcePath = Path.Combine(Parent.DestinationPath, PrinterDirectoryName + ".xml");
            SerializingHelper.Save(SourcePath, this);
            // The media folder is created after the file is written; CreateDirectory does nothing
            // when the folder already exists.
            Directory.CreateDirectory(DestinationPath);
            IsModified = false;
            IsNew = false;
        }

        /// <summary>Default constructor (required for serialization).</summary>
        public PrinterCfg()
        { }

        /// <summary>
        /// Ordinal comparison with Name; a null argument matches only a null Name.
        /// </summary>
        public bool Equals(string otherName) => otherName == Name;

        /// <summary>
        /// Each of these looks up its text in the language dictionary on every access; the first
        /// two use "String." keys, and the others use their own property name as the key.
        /// </summary>
        public static string AddNewVirtualPrinterString => Settings.SetLanguageDictionary.FindResource("String.AddNewVirtualPrinter");

        public static string AddNewPrinterString => Settings.SetLanguageDictionary.FindResource("String.AddNewPrinter");
        public static string LoadPrinterError => Settings.SetLanguageDictionary.FindResource(nameof(LoadPrinterError));
        public static string LoadPrinterEnvironmentError => Settings.SetLanguageDictionary.FindResource(nameof(LoadPrinterEnvironmentError));
        public static string LoadPrinterMissingFile => Settings.SetLanguageDictionary.FindResource(nameof(LoadPrinterMissingFile));
        public static string LoadPrinterErrorDetails => Settings.SetLanguageDictionary.FindResource(nameof(LoadPrinterErrorDetails));

        /// <summary>
        /// One NLog logger, named after this class and shared by all instances.
        /// </summary>
        protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();
    }
}
