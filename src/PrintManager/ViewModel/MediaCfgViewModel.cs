using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;

using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;

using GalaSoft.MvvmLight.CommandWpf;
using GongSolutions.Wpf.DragDrop;

using MelnoLia.MvvmLight.Observable;
using MelnoLia.SDKPrinters;
using MelnoLia.Imaging;

using PrintManager.Model;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// Implements IDropTarget so GongSolutions drag-and-drop can route format reordering and drops
    /// to this view model.
    /// </summary>
    internal class MediaCfgViewModel : BaseCfgViewModel, IDropTarget
    {
        #region Collections

        /// <summary>
        /// Gets the Supported Media collection.
        /// </summary>
        /// <value>The Supported Media collection.</value>
        public PrinterMedia[] SupportedMedia
        {
            get
            {
                return null;
            }
        }

        public bool ShowValidation
        {
            get
            {
                return true;
            }
            set
            {

            }
        }

        /// <summary>
        /// Gets or sets the Icc profiles list.
        /// </summary>
        /// <value>The Icc profiles list.</value>
        public ObservableCollection<IcmProfile> IccProfilesList
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets the Formats collection.
        /// </summary>
        /// <value>The Formats collection.</value>
        [DependsOn("MediaCfg")]
        public ObservableCollection<FormatCfg> Formats
        {
            get { return null; }
        }
        #endregion

        #region Vars

        /// <summary>
        /// One static logger is shared by all instances and named after this class.
        /// </summary>
        protected static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        private RelayCommand removeMediaCommand;
        private RelayCommand<FormatCfg> formatClickCommand;
        private RelayCommand backCommand;
        private RelayCommand addFormatCommand;
        private RelayCommand importFromMSFile;
        private bool showValidation = false;
        private MediaCfg mediaCfg;
        private ObservableCollection<IcmProfile> iccProfilesList;
        private ObservableCollection<FormatCfg> formats;
        #endregion

        #region Constructor

        /// <summary>
        /// The media configuration handed in here is the object this screen edits.
        /// </summary>
        public MediaCfgViewModel(MediaCfg cfg)
        {
        }
        #endregion

        #region Binding to MediaCfg

        /// <summary>
        /// Gets or sets the media cfg.
        /// </summary>
        /// <value>The media cfg.</value>
        [DependsOn("BaseCfg")]
        public MediaCfg MediaCfg
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the selected media.
        /// </summary>
        /// <value>The selected media.</value>
        [DependsOn("MediaCfg.BaseTypeName")]
        public PrinterMedia SelectedMedia
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the name of the custom media.
        /// </summary>
        /// <value>The name of the custom media.</value>
        [DependsOn("MediaCfg.Name")]
        public String CustomMediaName
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the Icc Management.
        /// </summary>
        /// <value>The Icc Management.</value>
        [DependsOn("MediaCfg.IccManagement")]
        public IccManagementType IccManagement
        {
            get
            {
                return default(IccManagementType);
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the Icc profile.
        /// </summary>
        /// <value>The Icc profile.</value>
        [DependsOn("MediaCfg.IccProfileFileName")]
        public IcmProfile IccProfile
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the Icc rendering intent.
        /// </summary>
        /// <value>The Icc rendering intent.</value>
        [DependsOn("MediaCfg.IccIntent")]
        public IccIntent IccIntent
        {
            get
            {
                return default(IccIntent);
            }
            set
            {
            }
        }

        /// <summary>
        /// Indicate if the icc black point compensation is enabled
        /// </summary>
        [DependsOn("MediaCfg.IccBlackPointCompensation")]
        [DependsOn("MediaCfg.IccIntent")]
        public bool IccBlackPointCompensation
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Gets or Sets if Manual correction is enabled
        /// </summary>
        [DependsOn("MediaCfg.EnableManualColorCorrection")]
        public bool EnableManualColorAdj
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Used to set the yellow correction
        /// </summary>
        [DependsOn("MediaCfg.Yellow")]
        public int Yellow
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Used to set the magenta correction
        /// </summary>
        [DependsOn("MediaCfg.Magenta")]
        public int Magenta
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Used to set the cyan correction
        /// </summary>
        [DependsOn("MediaCfg.Cyan")]
        public int Cyan
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Used to set the density correction
        /// </summary>
        [DependsOn("MediaCfg.Density")]
        public int Density
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Used to set the gamma correction
        /// </summary>
        [DependsOn("MediaCfg.Gamma")]
        public int Gamma
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Used to set the contrast correction
        /// </summary>
        [DependsOn("MediaCfg.Contrast")]
        public int Contrast
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Used to set the saturation correction
        /// </summary>
        [DependsOn("MediaCfg.Saturation")]
        public int Saturation
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Indicate if the black point compensation is available
        /// </summary>
        [DependsOn("MediaCfg.IccIntent")]
        public Boolean IccBlackPointCompensationAvailable {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show icc options for this media.
        /// </summary>
        /// <value><c>true</c> if show icc details; otherwise, <c>false</c>.</value>
        [DependsOn("MediaCfg.IccManagement")]
        public bool ShowIccDetails
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this is a custom media.
        /// </summary>
        /// <value><c>true</c> if this is a custom media; otherwise, <c>false</c>.</value>
        [DependsOn("MediaCfg.ParentPrinter.BaseOnlyOnCustomMedia")]
        public bool IsCustomMedia
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this is a standard media.
        /// </summary>
        /// <value><c>true</c> if this is a standard media; otherwise, <c>false</c>.</value>
        [DependsOn("MediaCfg.ParentPrinter.BaseOnlyOnCustomMedia")]
        public bool IsPredefinedMedia
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating is selected media is a Sheet
        /// </summary>
        [DependsOn("SelectedMedia")]
        public bool IsSheet 
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the media name as string info.
        /// </summary>
        /// <value>The media name as string info.</value>
        [DependsOn("MediaCfg.DisplayName")]
        public string MediaNameInfoString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Checks if icc profile file exists.
        /// </summary>
        private bool ValidateIccFileName()
        {
            return true;
        }

        public bool ShowImportFromMsButton
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region ValidationTags

        /// <summary>
        /// Follows the IDataErrorInfo pattern: WPF asks by property name, and a null or empty
        /// result means that property shows no validation error.
        /// </summary>
        public override String this[String columnName]
        {
            get
            {

                return null;
            }
        }

        /// <summary>
        /// Checks every validated property at once, not just the one WPF asks about.
        /// </summary>
        public override bool ValidateAll()
        {
            return true;
        }

        #endregion

        #region Validations

        /// <summary>
        /// Validates the media cfg.
        /// </summary>
        /// <returns></returns>
        private bool ValidateMediaCfg()
        {
            return true;
        }

        /// <summary>
        /// Validates the selected media.
        /// </summary>
        /// <returns></returns>
        private bool ValidateSelectedMedia(PrinterMedia m)
        {
            return true;
        }

        /// <summary>
        /// Validates the color formats.
        /// </summary>
        /// <returns></returns>
        private bool ValidateFormats()
        {
            return true;
        }

        /// <summary>
        /// Validates the icc profile.
        /// </summary>
        /// <param name="p">The IcmProfile.</param>
        /// <returns>True if validation is correct.</returns>
        private bool ValidateIccProfile(IcmProfile p)
        {
            return true;
        }
        #endregion


        #region DragDrop

        /// <summary>
        /// Called during a drag operation to query the drop controller if dropping the data being dragged is allowed at the current position of the mouse pointer.
        /// </summary>
        /// <param name="dropInfo">Information about the current state of the drag drop operation.</param>
        public void DragOver(IDropInfo dropInfo)
        {
        }

        /// <summary>
        /// Called when the mouse pointer is released over top of this control.
        /// </summary>
        /// <param name="dropInfo">Information about the current state of the drag drop operation.</param>
        public void Drop(IDropInfo dropInfo)
        {
        }
        #endregion

        #region Commands

        /// <summary>
        /// Gets the RemoveMedia command.
        /// </summary>
        /// <value>The RemoveMedia command.</value>
        public RelayCommand RemoveMediaCommand
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Removes the selected media.
        /// </summary>
        internal override void RemoveObj()
        {
        }

        /// <summary>
        /// Asks for the removal of the media.
        /// </summary>
        private void RemoveMedia()
        {
        }

        /// <summary>
        /// Handles the answer of the remove media dialog.
        /// </summary>
        /// <param name="result">The dialog result.</param>
        private void OnRemoveMediaDialogClosed(MessageDialogResult result)
        {
        }

        /// <summary>
        /// Gets the AddFormat command.
        /// </summary>
        /// <value>The AddFormat command.</value>
        public RelayCommand AddFormatCommand
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Adds a new format.
        /// </summary>
        private void AddFormat()
        {
        }

        /// <summary>
        /// Gets the format click command.
        /// </summary>
        /// <value>The format click command.</value>
        public RelayCommand<FormatCfg> FormatClickCommand
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Handles the click on a format.
        /// </summary>
        /// <param name="m">The clicked format.</param>
        private void FormatClick(FormatCfg m)
        {
        }

        /// <summary>
        /// Gets the back command.
        /// </summary>
        /// <value>The back command.</value>
        public RelayCommand BackCommand
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Goes back.
        /// </summary>
        private void Back()
        {
        }

        /// <summary>
        /// Gets the import from ms command.
        /// </summary>
        /// <value>The import from ms command.</value>
        public RelayCommand ImportFromMsFileCommand
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Imports the formats from a ms file.
        /// </summary>
        private void ImportFromMsFile()
        {
        }
        #endregion

        #region Strings

        /// <summary>
        /// Gets the delete media message.
        /// </summary>
        /// <value>The delete media message.</value>
        public String DeleteMediaMessage
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the delete media title.
        /// </summary>
        /// <value>The delete media title.</value>
        public String DeleteMediaTitle
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the color settings header.
        /// </summary>
        /// <value>The color settings header.</value>
        public String ColorSettingsString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the media tile header.
        /// </summary>
        /// <value>The media tile header.</value>
        public String MediaTitleString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the media name header.
        /// </summary>
        /// <value>The media name header.</value>
        public String MediaNameTitleString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the Use ICC profile string.
        /// </summary>
        /// <value>The Use ICC profile string.</value>
        public String UseICCProFileString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the ICC Profile Name.
        /// </summary>
        /// <value>The ICC Profile Name.</value>
        public String ICCProfileNameString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the intent.
        /// </summary>
        /// <value>The intent string.</value>
        public String IntentString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the formats string.
        /// </summary>
        /// <value>The formats string.</value>
        public String FormatsString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the media must to be unique string.
        /// </summary>
        /// <value>The media must to be unique string.</value>
        public String MediaMustToBeUniqueString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the icc profile has to be selected error.
        /// </summary>
        /// <value>The icc profile has to be selected error.</value>
        public String IccProfileHasToBeSelectedString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the icc intent has to be selected error.
        /// </summary>
        /// <value>The icc intent has to be selected error.</value>
        public String IccIntentHasToBeSelectedString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the "Import Feom MS" string.
        /// </summary>
        /// <value>The "Import Feom MS" string.</value>
        public String ImportFromMSString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the "Invalid MS File" string.
        /// </summary>
        /// <value>The "Invalid MS File" string.</value>
        public String ImportFromMsError
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the "Invalid MS file title" string.
        /// </summary>
        /// <value>The "Invalid MS file title" string.</value>
        public String ImportFromMsErrorTitle
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the ICC Black Point Compensation string.
        /// </summary>
        /// <value>The ICC Black Point Compensation string.</value>
        public String ICCBlackPointCompensation
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the no ICC message string.
        /// </summary>
        /// <value>The no ICC message string.</value>
        public String NoICCMessage
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the media prefix string.
        /// </summary>
        /// <value>The media prefix string.</value>
        public String MediaPrefixString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the Manual Color Adjustments string.
        /// </summary>
        /// <value>The Manual Color Adjustments string.</value>
        public String ManualColorAdjString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the yellow string.
        /// </summary>
        /// <value>The yellow string.</value>
        public String YellowString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the magenta string.
        /// </summary>
        /// <value>The magenta string.</value>
        public String MagentaString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the cyan string.
        /// </summary>
        /// <value>The cyan string.</value>
        public String CyanString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the density string.
        /// </summary>
        /// <value>The density string.</value>
        public String DensityString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the gamma string.
        /// </summary>
        /// <value>The gamma string.</value>
        public String GammaString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the contrast string.
        /// </summary>
        /// <value>The contrast string.</value>
        public String ContrastString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the saturation string.
        /// </summary>
        /// <value>The saturation string.</value>
        public String SaturationString
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the Add format string.
        /// </summary>
        /// <value>The Add format string.</value>
        public String AddNewFormatString
        {
            get
            {
                return null;
            }
        }
        #endregion
    }
}
