using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Printing;
using System.Reflection;
using System.Xml.Serialization;
using System.Drawing;
using NLog;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.Units;
using MelnoLia.PngMask;

namespace PrintManager.Model
{
    /// <summary>
    /// One print format of a media: size, DPI, overlay frames, mask and hot-folder location,
    /// serialized to its own XML file at SourcePath. Properties marked XmlIgnore are rebuilt at
    /// runtime rather than stored.
    /// </summary>
    public class FormatCfg : BaseCfg
    {
        public const int CITIZEN_WHITE_STRIP_MM = 3;
        /// <summary>
        /// Added to the width of panorama formats in CorrectedSize.
        /// </summary>
        public static readonly decimal CITIZEN_MARGIN_SIZE = 1.5M;
        protected static readonly Logger Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
        public static FormatType[] SupportedTypes = new FormatType[] { FormatType.Standard, FormatType.Index, FormatType.VirtualFile, FormatType.VirtualIndex, FormatType.PanoramaCitizenCX02 };

        #region InternalVars
        private string hotFolderPath;
        private UnitPoint positionAdjustment;
        private UnitPoint sizeAdjustment;

        private FormatType type;
        private string landscapeOverlayPath;
        private string portraitOverlayPath;
        private Bitmap landscapeFrame;
        private Bitmap portraitFrame;
        private string virtualFormatDestPattern;
        private UnitSize virtualFormatSize;
        private CitizenPanoramaTypes citizenPanoramaType;
        private UnitValue citizenPanoramaOverlay;
        private UnitValue citizenPanoramaGap;
        private MelnoLia.SDKPrinters.Windows.PrintingFormat printingFormat;
        private UnitSize? customFormatSize;
        private LayoutLocationTypes customLayoutLocation;
        private int indexThumbnailCount = 0;
        private LayoutType layoutType;
        private int indexOnList = 0;
        private PngMask pngMask;
        private string pngMaskPath;
        private decimal? printingDpi;
        #endregion


        #region Loader Helper
        /// <summary>
        /// Reads the whole file into memory before building the bitmap, so the image file is not
        /// kept locked while the bitmap is alive. Any failure is logged and gives null.
        /// </summary>
        private static Bitmap loadFromFile(string file)
        {
            try
            {
                var ms = new MemoryStream(File.ReadAllBytes(file));
                return new Bitmap(ms);
            }
            catch (Exception e)
            {
                Logger.Error("----------Format frame error----------");
                Logger.Error(file + " file not found.");
                Logger.Error(e);
                return null;
            }
        }

        #endregion

        [XmlIgnore]
        public string SourcePath { get; set; }

        [XmlIgnore]
        public MelnoLia.SDKPrinters.Windows.PrintingFormat PrintingFormat
        {
            get
            {
                return printingFormat;
            }
            set
            {
                if (printingFormat != value)
                {
                    printingFormat = value;
                    // The setter's name comes via reflection ("set_PrintingFormat");
                    // NotifyPropertyChanged raises it as the property name.
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        [XmlIgnore]
        [DependsOn("PrintingFormat")]
        public decimal CorrectedDpi
        {
            get
            {
                // Throws when PrintingFormat is null; the value ignores PrintingDpi.
                return PrintingFormat.DpiResolutionX;
            }
        }

        public decimal? PrintingDpi
        {
            get
            {
                return printingDpi;
            }
            set
            {
                // One change refreshes every derived display value bound to the DPI.
                if (printingDpi != value)
                {
                    printingDpi = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                    NotifyPropertyChanged("HighPrecisionDpi");
                    NotifyPropertyChanged("CorrectedDpi");
                    NotifyPropertyChanged("CorrectedSize");
                    NotifyPropertyChanged("RealSizeInfo");
                    NotifyPropertyChanged("PrintingDpiList");
                }
            }

        }

        [XmlIgnore]
        [DependsOn("PrintingFormat")]
        public List<decimal> PrintingDpiList
        {
            get
            {
                // Fixed choices, independent of the printer.
                return new List<decimal> { 300, 385 };
            }
        }


        /// <summary>
        /// CustomFormatSize must have a value for every supported type or .Value throws. The
        /// printer default size is used only when both sides are within 1 unit of the custom size;
        /// otherwise the custom size wins.
        /// </summary>
        [DependsOn("Type", "PrintingFormat", "CustomFormatSize", "SizeAdjustment", "CitizenPanoramaType")]
        [XmlIgnore]
        public UnitSize CorrectedSize
        {
            get
            {
                if (Type == FormatType.Standard || Type == FormatType.VirtualFile || Type == FormatType.VirtualIndex || Type == FormatType.Index)
                {
                    if (printingFormat == null || Math.Abs((printingFormat.Size.Width - CustomFormatSize.Value.Width).Value) > 1 || Math.Abs((printingFormat.Size.Height - CustomFormatSize.Value.Height).Value) > 1)
                        return CustomFormatSize.Value;
                    else
                        return printingFormat.Size;
                }
                else if (Type == FormatType.PanoramaCitizenCX02)
                {
                    // Panorama: width grows by the margin, height loses the gap and overlay at
                    // both ends; e.g. 10x30 with gap 1 and overlay 2 gives 11.5x24.
                    UnitSize internalSize = new UnitSize(CustomFormatSize.Value.Width, CustomFormatSize.Value.Height);
                    internalSize.Width +=  CITIZEN_MARGIN_SIZE;
                    internalSize.Height -= 2 * (CitizenPanoramaGap+CitizenPanoramaOverlay);
                    return internalSize;
                }
                else
                    throw new MelnoLia.Exceptions.ProductException("To be implemented: CorrectedSize for virtual sizes", "PrintManager:FormatCfg");
            }
        }


        [XmlIgnore]
        public string RealSizeInfo
        {
            get
            {
                // Rebuilt from CorrectedSize each time, so it carries the same preconditions.
                return "CXJR" + CorrectedSize.Width.Value.ToString("0.0") + "x" + CorrectedSize.Height.Value.ToString("0.0");
            }
        }

        public byte[] DevmodeData { get; set; }

        public FormatType Type
        {
            get
            {
                return type;
            }
            set
            {
                if (type != value)
                {
                    type = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        public CitizenPanoramaTypes CitizenPanoramaType
        {
            get
            {
                return citizenPanoramaType;
            }
            set
            {
                if (citizenPanoramaType != value)
                {
                    citizenPanoramaType = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                    NotifyPropertyChanged("CorrectedSize");
                }
            }
        }

        public UnitValue CitizenPanoramaOverlay
        {
            get
            {
                return citizenPanoramaOverlay;
            }
            set
            {
                if (citizenPanoramaOverlay != value)
                {
                    citizenPanoramaOverlay = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                    NotifyPropertyChanged("CorrectedSize");
                }
            }
        }

        public UnitValue CitizenPanoramaGap
        {
            get
            {
                return citizenPanoramaGap;
            }
            set
            {
                if (citizenPanoramaGap != value)
                {
                    citizenPanoramaGap = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                    NotifyPropertyChanged("CorrectedSize");
                }
            }
        }

        public string LandscapeOverlayPath
        {
            get
            {
                return landscapeOverlayPath;
            }
            set
            {
                if (landscapeOverlayPath != value)
                {
                    // realese resources (garbage collector doesn't do it always right away) or format will be always in use and crashes when we try to move it after
                    LandscapeFrame?.Dispose();
                    LandscapeFrame = null;

                    landscapeOverlayPath = value;

                    // A missing file leaves the frame cleared.
                    if (File.Exists(landscapeOverlayPath))
                        LandscapeFrame = loadFromFile(landscapeOverlayPath);

                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        public string PortraitOverlayPath
        {
            get
            {
                return portraitOverlayPath;
            }
            set
            {
                if (portraitOverlayPath != value)
                {
                    // realese resources (garbage collector doesn't do it always right away) or format will be always in use and crashes when we try to move it after
                    PortraitFrame?.Dispose();
                    PortraitFrame = null;

                    portraitOverlayPath = value;

                    if (File.Exists(portraitOverlayPath))
                        PortraitFrame = loadFromFile(portraitOverlayPath);

                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        public UnitPoint PositionAdjustment
        {
            get
            {
                return positionAdjustment;
            }
            set
            {
                if (positionAdjustment != value)
                {
                    positionAdjustment = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        public UnitPoint SizeAdjustment
        {
            get
            {
                return sizeAdjustment;
            }
            set
            {
                if (sizeAdjustment != value)
                {
                    sizeAdjustment = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                }
            }
        }


        public LayoutType LayoutType
        {
            get
            {
                return layoutType;
            }
            set
            {
                // Equals is used instead of != for this type.
                if (!layoutType.Equals(value))
                {
                    layoutType = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        public LayoutLocationTypes CustomLayoutLocation
        {
            get
            {
                return customLayoutLocation;
            }
            set
            {
                if (customLayoutLocation != value)
                {
                    customLayoutLocation = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                    NotifyPropertyChanged("RealSizeInfo");
                }
            }
        }

        public UnitSize? CustomFormatSize
        {
            get
            {
                return customFormatSize;
            }
            set
            {
                // Raising CorrectedSize and RealSizeInfo here keeps bound views of the derived
                // size current.
                if (customFormatSize != value)
                {
                    customFormatSize = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                    NotifyPropertyChanged("CorrectedSize");
                    NotifyPropertyChanged("RealSizeInfo");
                }
            }
        }

        public int IndexThumbnailCount
        {
            get
            {
                return indexThumbnailCount;
            }
            set
            {
                if (indexThumbnailCount != value)
                {
                    indexThumbnailCount = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                }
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
                if (indexOnList != value)
                {
                    indexOnList = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        public string VirtualFormatDestPattern
        {
            get
            {
                return virtualFormatDestPattern;
            }
            set
            {
                if (virtualFormatDestPattern != value)
                {
                    virtualFormatDestPattern = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        public UnitSize VirtualFormatSize
        {
            get
            {
                return virtualFormatSize;
            }
            set
            {
                if (virtualFormatSize != value)
                {
                    virtualFormatSize = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        [XmlIgnore]
        public PngMask PngMask
        {
            get
            {
                return pngMask;
            }
            set
            {
                if (pngMask != value)
                {
                    pngMask = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                }
            }
        }
        public string PngMaskPath
        {
            get
            {
                return pngMaskPath;
            }
            set
            {
                if (pngMaskPath != value)
                {
                    pngMaskPath = value;
                    NotifyPropertyChanged(MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        [XmlIgnore]
        public UnitSize PanoramaCitizenFormatSize
        {
            get
            {
                // x3 and x2 pick fixed sizes (cm); any other value falls back to 10x15.
                if (CitizenPanoramaType == CitizenPanoramaTypes.x3)
                {
                    return new UnitSize(10, 30, Unit.Cm);
                }
                else if (CitizenPanoramaType == CitizenPanoramaTypes.x2)
                {
                    return new UnitSize(10, 20, Unit.Cm);
                }
                else
                {
                    return new UnitSize(10, 15, Unit.Cm);
                }
            }
        }

        [XmlIgnore]
        public MediaCfg ParentMedia { get; set; }

#if PRINT_QUEUE_CFG // needs the print queues and subsystems (PrintQueueCfg) of another product, which this version lacks; nothing calls it
        [XmlIgnore]
        public string CalculatedSourcePath
        {
            get
            {
                string generatedHotFolderPath = string.Empty;

                // Relative mode resolves HotFolderPath against the parent of the print manager's
                // folder, so ParentMedia and its whole chain must be set.
                if (PrintQueueCfg.Instance.HotFolderStorageMode == PrintQueueCfg.HotFolderStorageModeType.Relative)
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(ParentMedia.ParentMachine.ParentPrintManager.SourcePath);
                    generatedHotFolderPath = Path.Combine(dirInfo.Parent.FullName, HotFolderPath);
                }
                else
                {
                    generatedHotFolderPath = HotFolderPath;
                }

                return generatedHotFolderPath;
            }
        }
#endif

        /// <summary>
        /// The folder watched for this format's images. Unless one is stored, it is the format's
        /// folder below the printer's hot folder: base path, printer, media, format.
        /// </summary>
        public string HotFolderPath
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(hotFolderPath) || ParentMedia?.ParentPrinter?.Parent == null)
                    return hotFolderPath;
                var printer = ParentMedia.ParentPrinter;
                return Path.Combine(printer.Parent.HotFolderBasePath, printer.PrinterDirectoryName, ParentMedia.Name, Name);
            }
            set
            {
                if (hotFolderPath != value)
                {
                    hotFolderPath = value;
                    NotifyPropertyChanged(nameof(HotFolderPath));
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeHotFolderPath() => !string.IsNullOrWhiteSpace(hotFolderPath);

        [XmlIgnore]
        public string OldHotFolderPath { get; set; }

#if PRINT_QUEUE_CFG // needs the print queues and subsystems (PrintQueueCfg) of another product, which this version lacks; nothing calls it
        [XmlIgnore]
        public string RelativeCalrorexHotFolderPath
        {
            get
            {

                if (!string.IsNullOrWhiteSpace(hotFolderPath))
                {
                    int startMediaIndex = hotFolderPath.IndexOf(@"\CALROREX");
                    string tempHotFolderPath = hotFolderPath.Remove(0, startMediaIndex);
                    return PrintQueueCfg.Instance.PrintQueues[0].HotFolderPath + tempHotFolderPath;
                }
                return HotFolderPath;
            }
        }
#endif

        /// <summary>
        /// Print counters of this format, kept while the program runs.
        /// </summary>
        [XmlIgnore]
        public FormatStatistics FormatStatisticsCfg { get; } = new FormatStatistics();

        [XmlIgnore]
        public Bitmap LandscapeFrame
        {
            get
            {
                return landscapeFrame;
            }
            set
            {
                landscapeFrame = value;
                NotifyPropertyChanged(nameof(LandscapeFrame));
            }
        }

        [XmlIgnore]
        public Bitmap PortraitFrame
        {
            get
            {
                return portraitFrame;
            }
            set
            {
                portraitFrame = value;
                NotifyPropertyChanged(nameof(PortraitFrame));
            }
        }


        public FormatCfg()
        {
            // Subscribes to its own change events so a type change can fill VirtualFormatSize.
            PropertyChanged += onPropertyChanged;
        }

        private void onPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case "Type":
                    if (Type == FormatType.VirtualFile || Type == FormatType.VirtualIndex)
                    {
                        // Switching to a virtual type copies the custom size only when no virtual
                        // size was set, so an existing one is kept.
                        if (CustomFormatSize.HasValue && VirtualFormatSize.IsEmpty)
                            VirtualFormatSize = CustomFormatSize.Value;

                    }
                    break;
            }
        }

        private static string getQueueState(string printerName)
        {
            PrintServer ps = new PrintServer();
            PrintQueue pq = new PrintQueue(ps, printerName);
            var x = pq.GetPrintJobInfoCollection();

            for (int i = 0; i < x.Count(); i++)
            {
                var queueuState = pq.QueueStatus;
                if (queueuState == PrintQueueStatus.Error)
                {
                    return "ERROR";
                }
            }
            return "";
        }

        /// <summary>
        /// Returns null when the file does not exist; the parent is set after deserializing because
        /// it is not stored in the XML.
        /// </summary>
        public static FormatCfg Load(string path, MediaCfg parentMedia)
        {
            FormatCfg formatCfg;

            if (!File.Exists(path))
                return null;

            Logger.Info("Format " + path + " LOADING");
            formatCfg = XmlUtils.Load<FormatCfg>(path, false);
            formatCfg.ParentMedia = parentMedia;
            formatCfg.SourcePath = path;
            formatCfg.IsModified = false;

            Logger.Info("Loaded " + formatCfg.LandscapeOverlayPath + " Overlay.");

            Logger.Info("Format " + path + " LOADED");

            return formatCfg;
        }

        public override void Reload()
        {
        }

        public override void Save()
        {
            // The mask is written before the XML, into PngMaskPath's folder.
            if (PngMask != null)
            {
                if (!Directory.Exists(Path.GetDirectoryName(PngMaskPath)))
                    Directory.CreateDirectory(Path.GetDirectoryName(PngMaskPath));

                PngMask.SaveToFile(PngMaskPath);
            }


            XmlUtils.Save<FormatCfg>(this, SourcePath, false);
            Logger.Info("Format " + SourcePath + " SAVED");
        }

        
    }
}
