using MelnoLia.MvvmLight.Observable;
using MelnoLia.MvvmLight.ObservableExtensions;
using MelnoLia.SDKPrinters;
using PrintManager.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace PrintManager.Model
{
  
    public class MediaCfg : BaseCfg
    {
        private IccManagementType iccManagement;
        private string iccProfileFileName;
        private IccIntent iccIntent;
        private bool iccBlackPointCompensation;
        private MediaType type;
        private int yellow;
        private int magenta;
        private int cyan;
        private int density;
        private int contrast;
        private int gamma;
        private int saturation;
        private TrulyObservableCollection<FormatCfg> formats;
        private string customMediaName;
        private bool isCustomMedia;
        private string baseTypeName;
        private bool enableManualColorCorrection;

        protected static readonly NLog.Logger Logger;

        private int indexOnList;

        /// <summary>Gets or sets the source path.</summary>
        /// <value>The source path.</value>
        [XmlIgnore]
        public string SourcePath { get; set; }

        /// <summary>Gets or sets the obsolete custom name of the media.</summary>
        /// <value>The obsolete custom name of the media.</value>
        [XmlElement("CustomMediaName")]
        public string ObsoleteCustomMediaName
        {
            get => this.customMediaName;
            set => this.customMediaName = value;
        }
        /// <summary>Returns false.</summary>
        /// <returns>Returns false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeObsoleteCustomMediaName() => false;

        public string BaseTypeName
        {
            get => this.baseTypeName;
            set => this.SetProperty<string>(ref this.baseTypeName, value, nameof(BaseTypeName));
        }

        public bool IsCustomMedia
        {
            get => this.isCustomMedia;
            set => this.SetProperty<bool>(ref this.isCustomMedia, value, nameof(IsCustomMedia));
        }

        public IccManagementType IccManagement
        {
            get => this.iccManagement;
            set
            {
                SetProperty(ref this.iccManagement, value, nameof(IccManagement));
            }
        }

        public string IccProfileFileName
        {
            get => this.iccProfileFileName;
            set
            {
                SetProperty(ref this.iccProfileFileName, value, nameof(IccProfileFileName));
            }
        }

        public IccIntent IccIntent
        {
            get => this.iccIntent;
            set
            {
                SetProperty(ref this.iccIntent, value, nameof(IccIntent));
            }
        }

        public bool IccBlackPointCompensation
        {
            get => this.iccBlackPointCompensation;
            set
            {
                SetProperty(ref this.iccBlackPointCompensation, value, nameof(IccBlackPointCompensation));
            }
        }

        public MediaType Type
        {
            get => this.type;
            set => this.SetProperty<MediaType>(ref this.type, value, nameof(Type));
        }


        public bool EnableManualColorCorrection
        {
            get => this.enableManualColorCorrection;
            set => this.SetProperty<bool>(ref this.enableManualColorCorrection, value, nameof(EnableManualColorCorrection));
        }

        public int Yellow
        {
            get => this.yellow;
            set => this.SetProperty<int>(ref this.yellow, value, nameof(Yellow));
        }

        public int Magenta
        {
            get => this.magenta;
            set => this.SetProperty<int>(ref this.magenta, value, nameof(Magenta));
        }

        public int Cyan
        {
            get => this.cyan;
            set => this.SetProperty<int>(ref this.cyan, value, nameof(Cyan));
        }


        public int Density
        {
            get => this.density;
            set => this.SetProperty<int>(ref this.density, value, nameof(Density));
        }

        public int Contrast
        {
            get => this.contrast;
            set => this.SetProperty<int>(ref this.contrast, value, nameof(Contrast));
        }

        public int Gamma
        {
            get => this.gamma;
            set => this.SetProperty<int>(ref this.gamma, value, nameof(Gamma));
        }

        public int Saturation
        {
            get => this.saturation;
            set => this.SetProperty<int>(ref this.saturation, value, nameof(Saturation));
        }

        /// <summary>
        /// Position of the media in the printer's list; it is saved with the media.
        /// </summary>
        public int IndexOnList
        {
            get => this.indexOnList;
            set => this.SetProperty<int>(ref this.indexOnList, value, nameof(IndexOnList));
        }

        [XmlIgnore]
        public TrulyObservableCollection<FormatCfg> Formats
        {
            get => this.formats;
            set => this.SetProperty<TrulyObservableCollection<FormatCfg>>(ref this.formats, value, nameof(Formats));
        }

        [XmlIgnore]
        public PrinterCfg ParentPrinter { get; set; }

        [XmlIgnore]
        public string DestinationPath
        {
            get
            {
                // In the designer there is no parent printer, so null is returned instead of
                // dereferencing it.
                if (EnvironmentHelper.IsDesignMode)
                    return null;
                // Plain concatenation, so ParentPrinter.DestinationPath must already end with a
                // separator; a printer path "C:\Cfg\P1\" and Name "Glossy" give
                // "C:\Cfg\P1\Glossy.xml".
                return this.ParentPrinter.DestinationPath + this.Name + ".xml";
            }
        }

        /// <summary>
        /// DisplayName has no state of its own and is raised again whenever Name changes.
        /// </summary>
        [DependsOn(new string[] {"Name"})]
        [XmlIgnore]
        public string DisplayName => this.Name;

        [DependsOn(new string[] {"BaseTypeName"})]
        [XmlIgnore]
        public bool IsSheet => this.BaseTypeName.Contains(Consts.KEY_SHEET);
 
        public static MediaCfg Load(string path, PrinterCfg parentPrinter, bool loadFormats)
        {
            try
            {
                if (EnvironmentHelper.IsDesignMode)
                    return null;
                // External entities and DTDs are refused while reading the media file.
                XmlReaderSettings XRSettings = new XmlReaderSettings();
                XRSettings.XmlResolver = null;
                XRSettings.DtdProcessing = DtdProcessing.Prohibit;
                XmlReader reader = XmlReader.Create(path, XRSettings);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(MediaCfg));
                try
                {
                    MediaCfg media = (MediaCfg)xmlSerializer.Deserialize(reader);
                    reader.Close();
                    if (loadFormats)
                    {
                        // The formats folder is the media file path with ".xml" removed, so
                        // "Glossy.xml" owns the folder "Glossy".
                        DirectoryInfo directoryInfo = new DirectoryInfo(Path.ChangeExtension(path, null));
                        // Formats is XmlIgnore, so it is rebuilt here from the folder; a missing
                        // folder leaves an empty collection, and a collection is only created when
                        // loadFormats is true.
                        media.Formats = new TrulyObservableCollection<FormatCfg>();
                        if (directoryInfo.Exists)
                        {
                            List<FormatCfg> loadedFormats = new List<FormatCfg>();
                            foreach (FileInfo file in directoryInfo.GetFiles("*.xml"))
                                loadedFormats.Add(FormatCfg.Load(file.FullName, media));
                            // File order from GetFiles is not relied on; formats are added sorted
                            // by IndexOnList. Equal IndexOnList values keep their file enumeration
                            // order.
                            foreach (FormatCfg format in loadedFormats.OrderBy(f => f.IndexOnList))
                                media.Formats.Add(format);
                        }
                    }
                    // ParentPrinter and SourcePath are XmlIgnore and must be set after
                    // deserializing; Save and DestinationPath both dereference ParentPrinter.
                    media.ParentPrinter = parentPrinter;
                    media.SourcePath = path;
                    return media;
                }
                catch (Exception ex)
                {
                    // The reader is closed by hand on both paths because it is not in a using
                    // block; an exception from XmlReader.Create itself falls to the outer catch.
                    reader.Close();
                    MediaCfg.Logger.Error("Unable to load Media configuration " + path + ", exception: " + ex.Message);
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing file or a failure while loading a format, is
                // logged and yields null, so callers must handle a null media.
                MediaCfg.Logger.Error("Unable to load Media configuration " + path + ", exception: " + ex.Message);
                return null;
            }
        }

        public override void Reload()
        {
            // Reloads every media of the parent printer rather than this instance alone; this
            // object is not updated in place.
            this.ParentPrinter.LoadMedias();
        }


        public override void Save()
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.Encoding = Encoding.UTF8;
                // The file at SourcePath is overwritten in place; a failure part way through the
                // write can leave it incomplete.
                // A new media has no file yet and is written to its destination.
                this.SourcePath = this.SourcePath ?? this.DestinationPath;
                using (XmlWriter writer = XmlWriter.Create(this.SourcePath, settings))
                {
                    try
                    {
                        new XmlSerializer(typeof(MediaCfg)).Serialize(writer, this);
                        BaseCfg.PostNotificationMessage("static void Save(MediaCfg media) saved media  " + this.Name + " for printer " + this.ParentPrinter.Name);
                    }
                    catch (Exception ex)
                    {
                        MediaCfg.Logger.Error("static void Save(MediaCfg media) unable to save media " + this.Name + " for printer " + this.ParentPrinter.Name + " exception " + ex.Message);
                    }
                }
                // The media is added to the parent's list even when serialization failed inside
                // the inner catch, because that catch swallows the error.
                if (!this.ParentPrinter.Medias.Contains(this))
                    this.ParentPrinter.Medias.Add(this);
            }
            catch (Exception ex2)
            {
                MediaCfg.Logger.Error("static void Save(MediaCfg media) unable to save media " + this.Name + " for printer " + this.ParentPrinter.Name + " exception " + ex2.Message);
            }
        }

        public static string NewMediaString => GetResourceString("NewMedia");

        public static string CustomMediaString => GetResourceString("CustomMedia");

        /// <summary>
        /// Logger is assigned once here, before any Load or Save can log.
        /// </summary>
        static MediaCfg()
        {
            Logger = NLog.LogManager.GetCurrentClassLogger();
        }
        
#if PRINTER_MEDIA_TYPE // needs PrinterMedia.Type and MediaType.PrintPaper, which this version lacks; nothing calls it
        private bool Filter(PrinterMedia m)
        {
            // An unset Type (the enum default) is matched as PrintPaper; a media matches only when
            // both the base type name and the resolved type agree.
            MediaType mediaType = this.Type == default(MediaType) ? MediaType.PrintPaper : this.Type;
            return m.Name == this.BaseTypeName && m.Type == mediaType;
        }
#endif

        /// <summary>
        /// A media whose place in the given list differs from its stored IndexOnList has been
        /// moved: it takes the new place and is marked modified.
        /// </summary>
        public void CheckIfIsChanged(TrulyObservableCollection<MediaCfg> medias)
        {
            int index = medias.IndexOf(this);
            if (index >= 0 && index != IndexOnList)
            {
                IndexOnList = index;
                IsModified = true;
            }
        }
    }
}
