/*
 * Edits one print format for the format settings dialog, writing every change straight into the
 * FormatCfg object handed to the constructor, which is held by reference rather than copied. Most
 * bindable properties mirror a FormatCfg setting, fall back to a default when no format is held,
 * and carry DependsOn attributes that name the source properties they are derived from. Read-only
 * info strings combine resource text with values computed by FormatCfg and Util. Validation runs
 * through the string indexer, which stays silent until ShowValidation is set. Commands open file,
 * folder and confirmation dialogs, send requests to the messenger under MsgTokens, and leave the
 * editor by raising OnCloseRequest.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight;
using Microsoft.Win32;
using Ookii.Dialogs.Wpf;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.PngMask;
using MelnoLia.Units;
using PrintManager.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace PrintManager.ViewModel
{
    // Properties used by FormatCfgDialog.xaml
    internal class FormatCfgViewModel : BaseCfgViewModel
    {
        #region Private members

        private ObservableCollection<int> supportedDpi;
        private bool showValidation;
 
        private RelayCommand hotFolderOpenCommand;
        private RelayCommand getLandscapeOverlayCommand;
        private RelayCommand getPortraitOverlayCommand;
        private RelayCommand openPropertiesCommand;
        private RelayCommand removeFormatCommand;
        private RelayCommand backCommand;
        private RelayCommand calibrateCommand;
        /// <summary>
        /// Backing store for FormatCfg; it is set in the constructor, and nearly every property
        /// checks it for null before reading or writing through it.
        /// </summary>
        private FormatCfg formatCfg;
        protected static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        private RelayCommand getPngMaskCommand;

        private RelayCommand removePngMaskCommand;

        private bool showPngProgress;

        #endregion Private members

        #region Private methods

        /// <summary>
        /// Picks the folder the file dialog opens in, then shows the dialog. It returns the chosen
        /// file path, or "" when the user cancels.
        /// </summary>
        private String getFilePath(String startupPath, string defDirectory, String filter = "")
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            try
            { 
                // With no start path, the dialog starts in the user's Documents folder, or in the
                // current directory if that folder is missing. When defDirectory is given, that
                // subfolder is created if needed and used instead.
                if (String.IsNullOrEmpty(startupPath)) 
                { 
                    // Get the windows user profile path
                    Environment.SpecialFolder specialFolder = Environment.SpecialFolder.MyDocuments;

                    String special = Environment.GetFolderPath(specialFolder);

                    if (!Directory.Exists(special))
                        special = Directory.GetCurrentDirectory();

                    if (!String.IsNullOrEmpty(defDirectory))
                    { 
                        // Directory.CreateDirectory also creates any missing parent folders and
                        // does nothing if the folder already exists.
                        if (!Directory.Exists(Path.Combine(special, defDirectory)))
                            Directory.CreateDirectory(Path.Combine(special, defDirectory));
                        special = Path.Combine(special, defDirectory);
                    }

                    startupPath = special;
                } 
                else
                { 
                    // Invalid Hot Folder path, please enter a valid path
                    if (!Directory.Exists(startupPath) && !Directory.Exists(startupPath = Path.GetDirectoryName(startupPath))) // bad folder !
                        startupPath = Directory.GetCurrentDirectory();                                      // default folder
                }
            }
            catch
            {
                // Any exception while resolving or creating the folder, such as an access error
                // from CreateDirectory, falls back to the current directory instead of ending the
                // command.
                startupPath = Directory.GetCurrentDirectory();
            }

            // An empty filter leaves the dialog's default filter in place. Both overlay commands
            // call without a filter.
            if (!String.IsNullOrEmpty(filter))
                openFileDialog.Filter = filter;

            openFileDialog.Title = Resources.Resources.ErrMsg_ImportFileTitle;
            openFileDialog.InitialDirectory = startupPath;

            // ShowDialog returns a nullable bool, so comparing to true treats both cancel (false)
            // and null as no selection.
            if (openFileDialog.ShowDialog()==true)
                return openFileDialog.FileName ?? "";

            return "";
        }

        #endregion Private methods

        #region Public methods

        /// <summary>
        /// Gates the error indexer. While it is false every column reports no error, so the form
        /// shows no messages until a caller sets it to true.
        /// </summary>
        public bool ShowValidation {
            get { return showValidation; }
            set
            {
                showValidation = value;
            }
        }

        // Validate the properties according the errors for FormatCfgWindow.xaml
        public override string this[string columnName]
        {
            get
            {
                // Returning null is how the data-error binding reads "no error".
                if (!ShowValidation)
                {
                    return null;
                }

                if (String.IsNullOrEmpty(FormatCfg.Name))
                {
                    return Resources.Resources.ErrMsg_FormatNameEmptyOrInvalid;
                }

                // The type must be one of the FormatCfg's supported types. The checks after this
                // one assume a valid type and DPI.
                if (!FormatCfg.SupportedTypes.Contains(FormatCfg.Type))
                {
                    return Resources.Resources.ErrMsg_FormatTypeUnknown;
                }

                if (FormatCfg.PrintingDpi <= 0)
                {
                    return Resources.Resources.ErrMsg_InvalidDpiValue;
                }

                if (FormatCfg.PrintingDpiList == null || FormatCfg.PrintingDpiList.Count < 1)
                {
                    return Resources.Resources.Spooler_DpiListEmpty;
                }

                // A path that is set but not found is named as the error.
                if (!String.IsNullOrEmpty(FormatCfg.HotFolderPath) && !Directory.Exists(FormatCfg.HotFolderPath))
                {
                    // The error text is the missing path itself. A hot folder set to "D:\Missing"
                    // that does not exist shows "D:\Missing" as the message. An empty path is
                    // allowed here and passes.
                    return FormatCfg.HotFolderPath;
                }

                // Overlay files are checked with File.Exists, because an overlay is a file. The
                // hot folder was checked with Directory.Exists.
                if (!String.IsNullOrEmpty(FormatCfg.LandscapeOverlayPath) && !File.Exists(FormatCfg.LandscapeOverlayPath))
                {
                    return FormatCfg.LandscapeOverlayPath;
                }

                if (!String.IsNullOrEmpty(FormatCfg.PortraitOverlayPath) && !File.Exists(FormatCfg.PortraitOverlayPath))
                {
                    return FormatCfg.PortraitOverlayPath;
                }

                // if CitizenPanorama we need a CitizenHotFolder and CitizenOverLay for the CitizenType
                if (FormatCfg.Type==FormatType.PanoramaCitizenCX02)
                {
                    // For this panorama type the hot folder path and the landscape overlay path
                    // must both be non-empty. The earlier checks only covered paths that were set
                    // but not found.
                    if (String.IsNullOrEmpty(FormatCfg.HotFolderPath) ||
                        String.IsNullOrEmpty(FormatCfg.LandscapeOverlayPath) ||
                        String.IsNullOrEmpty(FormatCfg.LandscapeOverlayPath))
                    {
                        return Resources.Resources.ErrMsg_CorrectInformation;
                    }
                }

                // FormatCfg.HasError is the final catch-all. It maps any remaining model error to
                // one generic message.
                String errMessage = FormatCfg.HasError ? Resources.Resources.ErrMsg_CorrectInformation : null;
                if (!String.IsNullOrEmpty(errMessage))
                {
                    // We have an error, set our property for error validation
                    // Show the image or not in the xaml
                    return errMessage;
                }

                return null;
            }
        }

        // Validate all again after click on Apply Format/Save Format
        public override bool ValidateAll()
        {
            bool allOK = true;

            List<ValidationResult> results = new List<ValidationResult>();
            var context = new ValidationContext(this, serviceProvider: null, items: null);

            if (!Validator.TryValidateObject(this, context, results, true))
            {
                // We have a validation error
                allOK = false;
            }

            // The title is refreshed from the current name here and in the constructor only, so a
            // renamed format shows its new title after validation.
            SetTitle(DisplayName);
            // These notifications name BaseCfg and FormatCfg, which many DependsOn attributes
            // list, so that bindings on the whole format are re-read after validation.
            RaisePropertyChanged("BaseCfg");
            RaisePropertyChanged("FormatCfg");

            return allOK;
        }

        /// <summary>
        /// Stores the format without copying it. Every edit made in the dialog changes the caller's
        /// object directly, and RemoveObj later disposes that same object.
        /// </summary>
        public FormatCfgViewModel(FormatCfg cfg)
        {
            // Validation messages stay hidden until a caller turns ShowValidation on.
            showValidation = false;
            formatCfg = cfg;

            SetTitle(DisplayName);
        }

        #endregion Public methods

        #region Defined properties

        /// <summary>
        /// Listed as depending on BaseCfg so it is refreshed together with the base configuration
        /// notification raised by the commands.
        /// </summary>
        [DependsOn("BaseCfg")]
        public FormatCfg FormatCfg
        {
            get 
            { 
                return formatCfg;
            }
            set 
            {
                // The cast adds nothing, since value already has the property's type.
                formatCfg = (FormatCfg)value;
            }
        }

        /// <summary>
        /// The real format name depends on the type and both panorama settings. It is therefore
        /// recomputed from all three, and the resource prefix is prepended to Util's formatted
        /// output.
        /// </summary>
        [DependsOn("PropertiesDialogClose", "FormatInfo", "CitizenPanoramaType","CitizenPanoramaOverlay")]
        public string RealFormatNameInfo
        {
            get
            {
                // When no format is held, an empty string goes through FormatOutputValue, so the
                // label still shows its prefix.
                return Resources.Resources.Format_RealFormatName +
                    Util.Instance.FormatOutputValue(FormatCfg == null ?
                        "" : FormatCfg.GetRealFormatNameBySettings(FormatInfo.Type, CitizenPanoramaType, CitizenPanoramaOverlay));
            }
        }

        [DependsOn("PropertiesDialogClose")]
        public string ResolutionInfo
        {
            get
            {
                // PrintingDpi is null only when no format is held, and then only the bare
                // resolution caption is shown.
                if (FormatCfg == null || PrintingDpi == null)
                {
                    return Resources.Resources.Format_Resolution;
                }
                else
                {
                    // The DPI is passed as decimal to FormatCfg, which computes the printing
                    // resolution. The result is placed into the localized template using the
                    // current culture.
                    return String.Format(CultureInfo.CurrentCulture,
                        Resources.Resources.Format_PrintingResolution,
                        FormatCfg.GetPropertiesPrintingResolution((decimal)PrintingDpi));
                }
            }
        }

        [DependsOn("FormatCfg.PositionAdjustment", "FormatCfg.SizeAdjustment")]
        public string AdjustmentInfo
        {
            get 
            {
                // Builds two lines, position adjustment then size adjustment, each made of a
                // resource caption followed by the FormatCfg string. Without a format, only the
                // captions remain.
                String msg = Resources.Resources.Format_PositionAdjustment + 
                    (FormatCfg == null ? "" : FormatCfg.CreateAdjustmentPositionString()) + "\n" +
                    Resources.Resources.Format_SizeAdjustment +
                    (FormatCfg == null ? "" : FormatCfg.CreateAdjustmentSizeString());

                return msg;
            }
        }

        [DependsOn("PropertiesDialogClose", "FormatInfo", "CitizenPanoramaType", "CitizenPanoramaOverlay", "FormatCfg.PositionAdjustment", "FormatCfg.SizeAdjustment")]
        public string FormatSizeInfo
        {
            get 
            {
                // Any exception from the size calculations is turned into fixed text, so a bad
                // combination of settings shows a message instead of throwing into the binding.
                try
                {
                    if (FormatCfg != null)
                    {
                        // Both sizes take the DPI cast to int, which truncates toward zero. The
                        // base size and the real image size are joined by one space, each inside
                        // its own localized template.
                        String msg =
                            String.Format(CultureInfo.CurrentCulture, Resources.Resources.Format_BaseFormatSize,
                                FormatCfg.CalcBaseSizeInPixels((int)FormatCfg.PrintingDpi, FormatInfo.Type, CitizenPanoramaType,CitizenPanoramaOverlay)) +
                            " " +
                            String.Format(CultureInfo.CurrentCulture, Resources.Resources.Format_RealImageSize,
                                FormatCfg.CalcRealImageSizeInPixels((int)FormatCfg.PrintingDpi, FormatInfo.Type, CitizenPanoramaType, CitizenPanoramaOverlay));
                        return msg;
                    }
                    return null;
                }
                catch
                {
                    return "*** calcul critical error ***";
                }
            }
        }

        [DependsOn("FormatCfg.Name")]
        public String DisplayName
        {
            // Mirrors FormatCfg.Name. The setter ignores writes when no format is held.
            get
            {
                return FormatCfg == null ? "" : FormatCfg.Name;
            }
            set
            {
                if (FormatCfg == null)
                    return;

                FormatCfg.Name = value;
            }
        }

        [DependsOn("FormatCfg.PrintingDpiList")]
        public List<decimal> PrintingDpiList
        {
            // A missing list is replaced by a new empty list so the binding always gets a
            // collection. Items added to that replacement are not stored anywhere.
            get
            {
                return (FormatCfg == null || FormatCfg.PrintingDpiList == null) ?
                    new List<decimal>() : FormatCfg.PrintingDpiList;
            }
        }

        // Show or not2 the DpiList
        // Currently not used, keep it for further evolutions
        public bool ShowPrintingDpiList
        {
            get
            {
                return true;
            }
        }

        [DependsOn("FormatCfg.PrintingDpi")]
        public decimal? PrintingDpi
        {
            get
            {
                // Null here means "no format". The cast to decimal? lets ResolutionInfo and
                // CitizenPanoramaGapInPixels test for it.
                return FormatCfg == null ? (decimal?)null : (decimal)FormatCfg.PrintingDpi;
            }
            set
            {
                if (FormatCfg == null)
                    return;

                FormatCfg.PrintingDpi = (decimal)value;
            }
        }

        [DependsOn("FormatCfg.LandscapeOverlayPath")]
        public String LandscapeOverlayPath
        {
            get
            {
                // The overlay paths read as "" without a format. Writes then go straight to
                // FormatCfg, and existence is checked only by the error indexer.
                return FormatCfg == null ? "" : FormatCfg.LandscapeOverlayPath;
            }
            set
            {
                if (FormatCfg == null)
                    return;

                FormatCfg.LandscapeOverlayPath = value;
            }
        }

        [DependsOn("FormatCfg.PortraitOverlayPath")]
        public String PortraitOverlayPath
        {
            get
            {
                return FormatCfg == null ? "" : FormatCfg.PortraitOverlayPath;
            }
            set
            {
                if (FormatCfg == null)
                    return;

                FormatCfg.PortraitOverlayPath = value;
            }
        }

        [DependsOn("FormatCfg.Type")]
        public FormatTypeInfo FormatInfo
        {
            // This getter also normalizes state. Each time it is read for an Index format, the
            // panorama type is reset to x2 and the overlay to 0 mm, so that panorama values cannot
            // carry over into the layout type.
            get
            {
                if (FormatCfg == null)
                    return null;
                if (FormatCfg.Type == FormatType.Index)
                {
                    FormatCfg.CitizenPanoramaType = CitizenPanoramaTypes.x2;
                    FormatCfg.CitizenPanoramaOverlay = Unit.Mm.CreateFromDecimal(0);
                }
                // A new FormatTypeInfo is built on every read. Its display text comes from
                // FormatCfg rather than from the entries in FormatTypes.
                return new FormatTypeInfo { Type = FormatCfg.Type, DisplayName = FormatCfg.GetFormatDisplayInfoString() };
            }
            set
            {
                if (FormatCfg == null)
                    return;

                // The type is stored first, because ShowLayoutPart reads it back through
                // FormatInfo to decide whether the layout defaults apply.
                FormatCfg.Type = value.Type;
                // Switching to Index resets the layout to fit-to-page, centered, with a custom
                // size of "0" by "0". Width and height are set one at a time through their own
                // setters.
                if (ShowLayoutPart)
                {
                    LayoutType = LayoutType.FitToPage;
                    CustomWidth = "0";
                    CustomHeight = "0";
                    CustomLayoutLocation = LayoutLocationTypes.Center;
                }
                // Raised by hand because changing the type affects many derived properties and the
                // overlay and layout sections.
                RaisePropertyChanged("BaseCfg");
                RaisePropertyChanged("FormatCfg");
                RaisePropertyChanged("FormatInfo");
            }
        }

        /// <summary>
        /// Is true exactly when FormatCfg is not null.
        /// </summary>
        [DependsOn("FormatInfo")]
        public bool ShowTemplateElements
        {
            get
            {
                // Every format type of this version shows the template elements, and so the
                // frame mask elements too (see ShowFrameElements).
                return FormatInfo != null;
            }
        }

        [DependsOn("FormatInfo")]
        public bool ShowPanoramaCitizenElements
        {
            get
            {
                // Panorama-specific controls are shown only for the PanoramaCitizenCX02 type.
                return FormatInfo != null && FormatInfo.Type == FormatType.PanoramaCitizenCX02;
            }
        }

        [DependsOn("CitizenPanoramaType")]
        public bool CitizenPanoramaHasCustomParams
        {
            get
            {
                // Only the x2_WithSpace panorama type exposes the extra gap parameters.
                return CitizenPanoramaType == CitizenPanoramaTypes.x2_WithSpace;
            }
        }

        [DependsOn("FormatCfg.CitizenPanoramaType")]
        public CitizenPanoramaTypes CitizenPanoramaType
        {
            get
            {
                // Defaults to x2 without a format, which is the same value the FormatInfo getter
                // forces for Index formats.
                return (FormatCfg == null) ?
                  CitizenPanoramaTypes.x2 : FormatCfg.CitizenPanoramaType;
            }
            set
            {
                if (FormatCfg == null)
                    return;

                FormatCfg.CitizenPanoramaType = value;
            }
        }

        [DependsOn("FormatCfg.CitizenPanoramaOverlay")]
        public int CitizenPanoramaOverlay
        {
            get
            {
                // The overlay is stored as a millimetre unit but exposed as an int. The setter
                // wraps the number back into millimetres with Unit.Mm.
                return (FormatCfg == null) ?
                    0 : (int)FormatCfg.CitizenPanoramaOverlay;
            }
            set
            {
                if (FormatCfg == null)
                    return;

                FormatCfg.CitizenPanoramaOverlay = Unit.Mm.CreateFromDecimal(value);
            }
        }

        [DependsOn("FormatCfg.CitizenPanoramaGap")]
        public decimal CitizenPanoramaGap
        {
            get
            {
                // The gap is exposed in millimetres as a decimal and returns 0 without a format.
                return (FormatCfg == null) ?
                    0 : (decimal)FormatCfg.CitizenPanoramaGap;
            }
            set
            {
                if (FormatCfg == null)
                    return;

                FormatCfg.CitizenPanoramaGap = Unit.Mm.CreateFromDecimal(value);
            }
        }

        /// <summary>
        /// Listed against PropertiesDialogClose as well as the gap, because the text also embeds
        /// the printing DPI.
        /// </summary>
        [DependsOn("PropertiesDialogClose")]
        [DependsOn("FormatCfg.CitizenPanoramaGap")]
        public string CitizenPanoramaGapInPixels
        {
            get
            {
                // An unknown DPI is shown as 0 rather than failing the cast below.
                Decimal? dpi = PrintingDpi;

                if (dpi == null)
                    dpi = 0;
                // The result is the gap, then " mm ", then the localized template filled with the
                // DPI as an int and the minimum margin. For example, a gap of 5 at 300 dpi starts
                // with "5 mm " followed by the template holding 300 and the minimum. The gap's
                // ToString uses the current culture.
                return (CitizenPanoramaGap).ToString() + " mm " +
                    String.Format(CultureInfo.CurrentCulture,
                        Resources.Resources.Format_CitizenPanoramaGapShow, (int)dpi, CitizenPanoramaGapMinimumValue);
            }
        }

        [DependsOn("FormatCfg.CitizenPanoramaOverlay")]
        public decimal CitizenPanoramaGapMinimumValue
        {
            get
            {
                // The minimum margin comes from Util based on the overlay in whole millimetres.
                // Hence the DependsOn on the overlay rather than on the gap.
                return Util.Instance.CalcPanoramaMinimumMargin(CitizenPanoramaOverlay);
            }
        }

        [DependsOn("FormatInfo")]
        public bool ShowLayoutPart
        {
            get
            {
                  // The layout section is shown only for Index formats. The FormatInfo setter uses
                  // the same test to decide whether layout defaults are applied.
                  return FormatInfo != null  && FormatInfo.Type == FormatType.Index;
            }
        }

        [DependsOn("FormatCfg.LayoutType")]
        public LayoutType LayoutType
        {
            get
            {
                // Defaults to fit-to-page without a format, which matches the value the FormatInfo
                // setter applies on switching to Index.
                return (FormatCfg == null) ?
                    PrintManager.Model.LayoutType.FitToPage : FormatCfg.LayoutType;
            }
            set
            {
                if (FormatCfg == null)
                    return;

                FormatCfg.LayoutType = value;
            }
        }

        [DependsOn("LayoutType")]
        public Boolean ShowCustomSize
        {
            get
            {
                // The custom width and height inputs are shown only for the Custom layout.
                LayoutType type = LayoutType;
                return (type == LayoutType.Custom);
            }
        }

        [DependsOn("FormatInfo")]
        public Boolean ShowThumbnailCount
        {
            get
            {
                // Same rule as ShowLayoutPart: the thumbnail count applies only to Index formats.
                return FormatInfo != null && FormatInfo.Type == FormatType.Index;
            }
        }

        [DependsOn("FormatCfg.CustomLayoutLocation")]
        public LayoutLocationTypes CustomLayoutLocation
        {
            get
            {
                return (FormatCfg == null) ?
                    LayoutLocationTypes.Center : FormatCfg.CustomLayoutLocation;
            }
            set
            {
                if (FormatCfg == null)
                    return;

                FormatCfg.CustomLayoutLocation = value;
            }
        }

        [DependsOn("FormatCfg.CustomFormatSize")]
        public string CustomWidth
        {
            get
            {
                // Reads "0" when there is no format or no custom size. Otherwise the width is
                // formatted with the current culture, so 12.5 shows as "12,5" under a
                // comma-decimal culture.
                return (FormatCfg?.CustomFormatSize == null) ?
                    "0" : FormatCfg.CustomFormatSize.Value.Width.Value.ToString(CultureInfo.CurrentCulture);
            }
            set
            {
                if (FormatCfg == null)
                    return;

                // The text is handed to FormatCfg.WithCustomSize with null for the height, so only
                // the width is given. CustomHeight does the reverse.
                FormatCfg.CustomFormatSize = FormatCfg.WithCustomSize(value, null);
            }
        }

        [DependsOn("FormatCfg.CustomFormatSize")]
        public string CustomHeight
        {
            get
            {
                // Same rules as CustomWidth, applied to the height.
                return (FormatCfg?.CustomFormatSize == null) ?
                    "0" : FormatCfg.CustomFormatSize.Value.Height.Value.ToString(CultureInfo.CurrentCulture);
            }
            set
            {
                if (FormatCfg == null)
                    return;

                FormatCfg.CustomFormatSize = FormatCfg.WithCustomSize(null, value);
            }
        }

        [DependsOn("FormatCfg.IndexThumbnailCount")]
        public int IndexThumbnailCount
        {
            get
            {
                // Reads 0 without a format. Writes go straight to FormatCfg.
                return (FormatCfg == null) ?
                    0 : FormatCfg.IndexThumbnailCount;
            }
            set
            {
                if (FormatCfg == null)
                    return;

                FormatCfg.IndexThumbnailCount = value;
            }

        }

        [DependsOn("FormatCfg.PngMask")]
        public string PngMaskName
        {
            get 
            {
                // Null both without a format and without a mask, so the name display can tell "no
                // mask" from an empty name.
                if (FormatCfg == null)
                {
                    return null;
                }
                return FormatCfg.PngMask == null ? null : FormatCfg.GetPngMaskName();
            }
        }

        [DependsOn("FormatCfg.PngMask", "ShowTemplateElements")]
        public bool ShowFrameElements
        {
            get
            {
                // Resolves to the template rule, so this is true exactly when a format is held.
                // PngMask appears in DependsOn, but the value does not depend on it.
                if (FormatCfg == null)
                {
                    return false;
                }
                // When a format is present, frame elements follow the template rule.
                return ShowTemplateElements;
            }
        }

        /// <summary>
        /// Fixed list of the three selectable format types. Their display names are read from
        /// resources when each view model is constructed.
        /// </summary>
        public ObservableCollection<FormatTypeInfo> FormatTypes
        {
            get
            {
                return formatTypes;
            }
        }

        private readonly ObservableCollection<FormatTypeInfo> formatTypes = new ObservableCollection<FormatTypeInfo> 
        { 
            new FormatTypeInfo { Type = FormatType.Standard, DisplayName = Resources.Resources.Format_Normal },
            new FormatTypeInfo { Type = FormatType.Index, DisplayName = Resources.Resources.Format_Layout },
            new FormatTypeInfo { Type = FormatType.PanoramaCitizenCX02, DisplayName = Resources.Resources.Format_CitizenPanorama }
        };

        /// <summary>
        /// Formats flagged to keep their original during save cannot be renamed in the dialog.
        /// </summary>
        public bool DenyEditFormatName
        {
            get
            {
                //  Was the format aggregated by the twindow ? (File => Import to Folder) => no edition
                return FormatCfg != null && FormatCfg.KeepOrginalDuringSave;
            }
        }

        // Currently not used, keep it for further evolutions
        public bool ShowFormatType
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The hot folder section is hidden only for the PanoramaCitizenCX02 type. It stays visible
        /// when no format is held.
        /// </summary>
        public bool ShowHotFolderPart
        {
            get
            {
                return FormatCfg == null ||
                    (FormatCfg.Type != FormatType.PanoramaCitizenCX02);
            }
        }

        /// <summary>
        /// Plain flag with no change notification from its setter.
        /// </summary>
        public bool ShowPngProgress
        {
            get
            {
                return showPngProgress;
            }
            set
            {
                showPngProgress = value;
            }
        }

        #endregion Defined properties

        #region Commands
        /// <summary>
        /// Disposes the edited format, which is the object the caller passed in.
        /// </summary>
        internal override void RemoveObj()
        {
            FormatCfg?.Dispose();
        }

        [DependsOn("FormatCfg.IsModified")]
        public RelayCommand HotFolderOpenCommand
        {
            get 
            {
                // Each command is created on first access and then cached in its field, so
                // bindings keep receiving the same instance.
                return hotFolderOpenCommand ?? (hotFolderOpenCommand = new RelayCommand(() =>
                { 
                    using (var dlg = new VistaFolderBrowserDialog())
                    {
                        // The browser starts in the current hot folder only if that folder exists.
                        // If the check throws, the fixed default folder is used instead.
                        try
                        {
                            if (Directory.Exists(FormatCfg.HotFolderPath))
                                dlg.SelectedPath = FormatCfg.HotFolderPath;
                        }
                        catch // invalid character => default hotFolder
                        {
                            dlg.SelectedPath = @"C:\Hot Folders";
                        };
                        Nullable<bool> bRes = dlg.ShowDialog();
                        // Cancelling leaves the hot folder path unchanged.
                        if (bRes == true)
                            FormatCfg.HotFolderPath = dlg.SelectedPath;
                    }
                }));
            }
        }

        public RelayCommand GetLandscapeOverlayCommand
        {
            get
            {
                return getLandscapeOverlayCommand ?? (getLandscapeOverlayCommand = new RelayCommand(() =>
                {
                    // The file dialog starts in an Overlays folder beside the hot folder. For
                    // example, a hot folder "C:\Hot Folders\Std" gives "C:\Hot
                    // Folders\Std\..\Overlays", which resolves to "C:\Hot Folders\Overlays".
                    // getFilePath falls back from there if that folder is missing.
                    String sErr = getFilePath(Path.Combine(FormatCfg.HotFolderPath, "..\\Overlays"), "");

                    // An empty result means the dialog was cancelled, and the stored path is kept.
                    if (!String.IsNullOrEmpty(sErr))
                    {
                        FormatCfg.LandscapeOverlayPath = sErr;
                        RaisePropertyChanged("BaseCfg");
                        RaisePropertyChanged("FormatCfg");
                    }
                }));
            }
        }

        public RelayCommand GetPortraitOverlayCommand
        {
            get
            {
                return getPortraitOverlayCommand ?? (getPortraitOverlayCommand = new RelayCommand(() =>
                {
                    // Same as the landscape command. The extra "" argument to Path.Combine adds
                    // nothing to the path.
                    String sErr = getFilePath(Path.Combine(FormatCfg.HotFolderPath, "..\\Overlays", ""),"");

                    if (!String.IsNullOrEmpty(sErr))
                    {
                        FormatCfg.PortraitOverlayPath = sErr;
                        RaisePropertyChanged("BaseCfg");
                        RaisePropertyChanged("FormatCfg");
                    }
                }));
            }
        }

        public RelayCommand RemoveFormatCommand
        {
            get
            {
                return removeFormatCommand ?? (removeFormatCommand = new RelayCommand(() =>
                {
                    TaskCompletionSource<MahApps.Metro.Controls.Dialogs.MessageDialogResult> result = null;

                    // The confirmation runs inside an unstarted Task handed to Util, which decides
                    // how it is run. Reading Task.Result waits until the user answers the dialog.
                    Util.Instance.StartAppProgressAndMessage(new Task<MahApps.Metro.Controls.Dialogs.MessageDialogResult>(() =>
                    {
                        result = Util.Instance.ShowConfirmDialog(
                          Resources.Resources.RemoveFormat_MsgTxt,
                          Resources.Resources.RemoveFormat_MsgTitle);

                        // On confirmation, the removal request, carrying the format and its name,
                        // is sent before the window closes. This way listeners receive the format
                        // while the editor still exists.
                        if (result.Task.Result == MahApps.Metro.Controls.Dialogs.MessageDialogResult.Affirmative)
                        {
                            // Remove it from formats
                            SendMessage(MsgTokens.RemoveFormat, FormatCfg as BaseCfg, FormatCfg.Name);
                            CloseWindow();
                        }

                        return result.Task.Result;
                    }), null);
                }));
            }
        }

        public RelayCommand OpenPropertiesCommand
        {
            get
            {
                return openPropertiesCommand ?? (openPropertiesCommand = new RelayCommand(() =>
                {
                    // Asks the messenger's listeners for this token to show the printer properties
                    // window for the base configuration.
                    SendMessage(MsgTokens.ShowPropertiesWindow, BaseCfg as BaseCfg);
                }));
            }
        }

        public RelayCommand BackCommand
        {
            get
            {
                return backCommand ?? (backCommand = new RelayCommand(() =>
                {
                    // Only a format with unsaved changes asks for confirmation. Otherwise the
                    // editor closes at once.
                    if (IsDirty)
                    {
                        // Confirmation to leave without saving the changes
                        // Do you realy want to leave without saving the format
                        TaskCompletionSource<MahApps.Metro.Controls.Dialogs.MessageDialogResult> result = null;
                        Util.Instance.StartAppProgressAndMessage(new Task<MahApps.Metro.Controls.Dialogs.MessageDialogResult>(() =>
                        {
                            result = Util.Instance.ShowConfirmDialog(
                                Resources.Resources.Format_LeaveWithoutSavingQuestion,Resources.Resources.Format_LeaveWithoutSavingMessage);
                            // A negative answer keeps the editor open with its changes intact.
                            if (result.Task.Result == MahApps.Metro.Controls.Dialogs.MessageDialogResult.Affirmative)
                            {
                                CloseWindow();
                            }
                            return result.Task.Result;
                        }), null);
                    }
                    else
                    {
                        CloseWindow();
                    }
                }));
            }
        }

        [DependsOn("FormatCfg.Type")]
        public RelayCommand CalibrateCommand
        {
            get
            {
                return calibrateCommand ?? (calibrateCommand = new RelayCommand(() =>
                {
                    // Sends nothing when no format is held.
                    if (FormatCfg != null)
                        SendMessage(MsgTokens.Calibrate, FormatCfg);
                }));
            }
        }

        public RelayCommand GetPngMaskCommand
        {
            get
            {
                // The lambda is async, so the command returns at the first await.
                return getPngMaskCommand ?? (getPngMaskCommand = new RelayCommand(async () =>
                {
                    try
                    {
                        // Read a png file as mask

                        FormatCfg.PngMask = PngMask.GetPngMaskViaDialog();
                        // The finally waits this one-second delay before raising the
                        // notifications. If the dialog call throws, the finally raises them at
                        // once.
                        await Task.Delay(1000);
                    }
                    finally
                    {
                        RaisePropertyChanged("BaseCfg");
                        RaisePropertyChanged("FormatCfg");
                    }
                }));
            }
        }

        public RelayCommand RemovePngMaskCommand // clear selected png file used as mask
        {
            get
            {
                return removePngMaskCommand ?? (removePngMaskCommand = new RelayCommand(() =>
                {
                    try
                    {
                        // Ask : Do you really want to remove the chosen frame?
                        TaskCompletionSource<MahApps.Metro.Controls.Dialogs.MessageDialogResult> result = null;
                        // The mask is cleared only inside the task, and only on an affirmative
                        // answer. The finally raises its notifications once
                        // StartAppProgressAndMessage returns.
                        Util.Instance.StartAppProgressAndMessage(new Task<MahApps.Metro.Controls.Dialogs.MessageDialogResult>(() =>
                        {
                            result = Util.Instance.ShowConfirmDialog(
                                Resources.Resources.RemoveFrame_MsgTxt, Resources.Resources.RemoveFrame_MsgTitle);
                            if (result.Task.Result == MahApps.Metro.Controls.Dialogs.MessageDialogResult.Affirmative)
                            {
                                FormatCfg.PngMask = null;
                            }
                            return result.Task.Result;
                        }), null);
                    }
                    finally
                    {
                        RaisePropertyChanged("BaseCfg");
                        RaisePropertyChanged("FormatCfg");
                    }
                }));
            }
        }
        #endregion Commands

        #region Translations
        /// <summary>
        /// Labels for the dialog. Some come through Util.GetTranslation by key, and the rest are
        /// read directly from the compiled resources.
        /// </summary>
        public string SettingsTitleString
        {
            get { return Util.Instance.GetTranslation("MenuName_Settings"); }
        }

        public string DisplayNameTitleString
        {
            get { return Resources.Resources.Format_Name; }
        }

        public string FormatSizeTitleString
        {
            get { return Resources.Resources.Format_FormatSize; }
        }

        public string ResolutionTitleString
        {
            get { return Resources.Resources.Format_Resolution; }
        }

        public string FolderPathString
        {
            get { return Util.Instance.GetTranslation("General_FolderPath"); }
        }

        public string LandscapeOverlayString
        {
            get { return Util.Instance.GetTranslation("FormatCfg_LandscapeOverlay"); }
        }

        public string PortraitOverlayString
        {
            get { return Util.Instance.GetTranslation("FormatCfg_PortraitOverlay"); }
        }

        public string OpenButtonString
        {
            get { return Util.Instance.GetTranslation("FormatCfg_OpenButton"); }
        }

        public string RemoveFormatMessage
        {
            get { return Resources.Resources.RemoveFormat_MsgTxt; }
        }

        public string RemoveFormatTitle
        {
            get { return Resources.Resources.RemoveFormat_MsgTitle; }
        }

        public string MediaTitleString
        {
            get { return Resources.Resources.Media_Title; }
        }

        public string RealFormatNameString
        {
            get { return Resources.Resources.Format_RealFormatName; }
        }

        public string ResolutionString
        {
            get { return Resources.Resources.Format_Resolution; }
        }

        public string RealSizeString
        {
            get { return Resources.Resources.Format_RealSize; }
        }

        public string FormatTitleString
        {
            get { return Resources.Resources.Format_Title; }
        }

        public string PropertiesTitleString
        {
            get { return Resources.Resources.Printer_PropertiesTitle; }
        }

        public string PrinterPropertiesString
        {
            get { return Resources.Resources.Format_PrinterProperties; }
        }

        public string AdjustmentString
        {
            get { return Resources.Resources.Format_Adjustment; }
        }

        public string PortraitValidateString
        {
            get { return Util.Instance.GetTranslation("FormatCfg_PortraitValidate"); }
        }

        public string LandscapeValidateString
        {
            get { return Util.Instance.GetTranslation("FormatCfg_LandscapeValidate"); }
        }

        public string FormatTypeSupportedValidateString
        {
            get { return Resources.Resources.ErrMsg_FormatTypeUnknown; }
        }

        public string FormatTypeString
        {
            get { return Resources.Resources.Format_Type; }
        }

        public string PanoramaFormatNeededString
        {
            get { return Resources.Resources.Format_PanoramaCitizenFormatNeeded; }
        }

        public string PanoramaFormatFailedString
        {
            get { return Resources.Resources.ErrMsg_CorrectInformation; }
        }

        public string PanoramaTypeString
        {
            get { return Resources.Resources.Format_Panorama_Type;  }
        }

        public string PanoramaOverlay
        {
            get { return Resources.Resources.Format_Panorama_Overlay;}
        }

        public string PanoramaGap
        {
            get { return Resources.Resources.Format_Panorama_Gap;}
        }

        public string FormatNameNeedValueString
        {
            get { return Resources.Resources.ErrMsg_FormatNameEmptyOrInvalid; }
        }

        public string CalibrateButtonString
        {
            get { return Resources.Resources.FormatCfg_CalibrateButton; }
        }

        public string FormatBasicSizeString
        {
            get { return Resources.Resources.Format_BasicFormat; }
        }

        public string LayoutTitleString
        {
            get { return Util.Instance.GetTranslation("MenuName_Layout"); }
        }

        public string SizeTypeString
        {
            get { return Resources.Resources.Format_Size; }
        }

        public string LocationTypeString
        {
            get { return Resources.Resources.Format_Location; }
        }

        public string ThumbnailCountString
        {
            get { return Resources.Resources.ThumbnailCount; }
        }

        public string PngMaskTitleString
        {
            get { return Resources.Resources.PngMask_Title; }
        }

        public string PngMaskInfoString
        {
            get 
            {
                return Resources.Resources.PngMask_Info;
            }
        }

        public string PngMaskContentLimitString 
        {
            get
            {
                return Resources.Resources.PngMask_ContentLimit;
            }
        }

        public string PrintingDpiCaption
        {
            // The DPI caption is the DPI resource text followed by the localized colon resource.
            get { return Resources.Resources.DpiList_Dpi + Resources.Resources.Colon; }
        }

        #endregion Translations

        #region Window

        /// <summary>
        /// Title of the editor, the format's name.
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// Raised to leave the editor (back or after removing the format).
        /// </summary>
        public event CloseRequest OnCloseRequest;

        /// <summary>
        /// A format counts as dirty only when one is held and it reports IsModified.
        /// </summary>
        private bool IsDirty => FormatCfg != null && FormatCfg.IsModified;

        private void SetTitle(string title)
        {
            Title = title;
            // Title has a private setter, so this method is the only way it changes, and it raises
            // the notification itself.
            RaisePropertyChanged(nameof(Title));
        }

        private void CloseWindow()
        {
            // Does nothing when no handler is attached. Handlers always receive true.
            OnCloseRequest?.Invoke(true);
        }

        /// <summary>
        /// Sends the request for the format to the program's messenger under the token.
        /// </summary>
        private void SendMessage(MsgTokens token, BaseCfg cfg, string name = null)
        {
            // The messenger delivers this to recipients registered for the same token. The cfg
            // object travels as content, and name is sent as the notification text, null unless
            // given.
            MessengerInstance.Send(new GalaSoft.MvvmLight.Messaging.NotificationMessage<BaseCfg>(cfg, name), token);
        }

        #endregion Window

        /// <summary>
        /// One selectable format type. ToString returns DisplayName, so a list that shows items as
        /// text displays the localized name.
        /// </summary>
        public class FormatTypeInfo
        {
            public string DisplayName { get; set; }

            public FormatType Type { get; set; }

            public override string ToString()
            {
                return DisplayName;
            }
        }
    }
}
