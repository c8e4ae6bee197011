/*
 * Lists a printer's supported media for the roll or sheet source and preselects the one matching
 * the SDK's current media. The OK command applies the choice, turns off that source's media
 * trigger, updates the matching media configuration, saves the printer and raises a close request.
 * Assigning Printer rebuilds the list, so the source must be set before the printer, as both the
 * constructor and InitializeAllAvaialbeMedia do.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MelnoLia.SDKPrinters;
using PrintManager.Model;
using System.Collections.ObjectModel;
using System.Linq;

namespace PrintManager.ViewModel
{
    internal class SelectMediaViewModel : ViewModelBase
    {
        private RelayCommand cmdOk;
        private RelayCommand cmdClose;

        private PrinterCfg printer;
        private ObservableCollection<MediaItem> medias = new ObservableCollection<MediaItem>();
        private MediaItem selectedItem;

        private bool initialization;
        private MediaSourceType source;

        /// <summary>
        /// Starts true; OK sets it to true and Close sets it to false, so the caller can tell how
        /// the dialog ended.
        /// </summary>
        public bool WasMediaSelected { get; set; } = true;

        /// <summary>
        /// An empty list; InitializeAllAvaialbeMedia chooses the printer and the source later.
        /// </summary>
        public SelectMediaViewModel()
        {
        }

        public SelectMediaViewModel(PrinterCfg printer, MediaSourceType source = MediaSourceType.Roll)
        {      
            this.initialization = true;

            this.source = source;
            this.Printer = printer;      
                     
            this.initialization = false;
        }      

        /// <summary>
        /// Lists the media of the printer for the given source.
        /// </summary>
        public void InitializeAllAvaialbeMedia(PrinterCfg printer, MediaSourceType source)
        {
            this.source = source;
            this.Printer = printer;
        }

        /// <summary>
        /// The printer's media configuration of the chosen media, if there is one.
        /// </summary>
        public MediaCfg SelectedGroup
        {
            // Display names begin with the media name plus a space, so a MediaCfg named "Plain"
            // matches an item shown as "Plain |...|".
            get { return this.printer?.Medias.FirstOrDefault(m => this.selectedItem != null && this.selectedItem.DisplayName.StartsWith(m.Name + " ")); }
        }

		public PrinterCfg Printer
        {
            get { return this.printer; }
            // LoadMedias runs on every assignment, even when the value is unchanged.
            set { this.Set(nameof(this.Printer), ref this.printer, value); this.LoadMedias(); }
        }

        private PrinterMedia CurrentSourceMedia
        {
            get
            {
                // Any source other than Roll is treated as sheet media.
                return this.source == MediaSourceType.Roll
                    ? this.printer.PrinterSdk.CurrentMedia
                    : this.printer.PrinterSdk.SheetCurrentMedia;
            }
        }

        private bool CurrentSourceAutoTrigger
        {
            get
            {
                return this.source == MediaSourceType.Roll
                    ? this.printer.PrinterSdk.EnableMediaTrigger
                    : this.printer.PrinterSdk.EnableSheetMediaTrigger;
            }
        }

        public ObservableCollection<MediaItem> Medias 
        { 
            get { return this.medias; } 
        }

        public MediaItem SelectedItem
        {
            get { return this.selectedItem; }
            set { this.Set(nameof(this.SelectedItem), ref this.selectedItem, value); }
        }

        private void LoadMedias()
        {
            this.initialization = true;

            this.medias.Clear();

            // A custom media with the unknown-paper name is looked up so that the SDK media with
            // the same name is left out of the list.
            var media = this.printer.Medias.FirstOrDefault(
                m => m.IsCustomMedia && m.Name == CommonConst.UnknowPaper);

            // Without an SDK the list stays empty.
            foreach (var m in this.printer.PrinterSdk?.SupportedMedias ?? new PrinterMedia[0])
            {
                if (media != null && media.Name == m.Name) continue;
                var item = new MediaItem();
                // Builds the name followed by five pipe-delimited SDK values; for media "X" with
                // useful area A and margins L, R, T, B this gives "X |A|L|R|T|B|".
                item.DisplayName = $"{m.Name} |{m.UsefulArea}|{m.AutoCutLeftMargin}|{m.AutoCutRightMargin}|{m.AutoCutTopMargin}|{m.AutoCutBottomMargin}|";
                // Automatic media are the ones the printer chooses itself ("EPSON Auto ...").
                item.IsForAuto = m.Name != null && m.Name.StartsWith("EPSON Auto", System.StringComparison.OrdinalIgnoreCase);

                this.medias.Add(item);
            }

            // If the current media name is blank or an automatic media, the predicate is true for
            // every item, so the first item is chosen; otherwise the first item whose display name
            // starts with the current name, ignoring case, is chosen.
            this.SelectedItem = this.medias.FirstOrDefault(
                m => string.IsNullOrWhiteSpace(this.CurrentSourceMedia.Name)
                    || this.CurrentSourceMedia.Name.StartsWith("EPSON Auto", System.StringComparison.OrdinalIgnoreCase)
                    || m.DisplayName.StartsWith(this.CurrentSourceMedia.Name, System.StringComparison.OrdinalIgnoreCase)
            );

            // Falls back to the first item when nothing matched the current media.
            if(this.SelectedItem == null && this.Medias.Count > 0) this.SelectedItem = this.Medias[0];

            this.initialization = false;
        }

        public event BaseCfgViewModel.CloseRequest OnCloseRequest;
        public RelayCommand CmdOk
        {
            get
            {
                if (this.cmdOk == null)
                {
                    // Built once, on first access.
                    this.cmdOk = new RelayCommand(() =>
                    {
                        if (this.source == MediaSourceType.Roll)
                        {
                            // The media is changed unless the current media is automatic and the
                            // selected item is not; the trigger is turned off either way.
                            if (!this.CurrentSourceMedia.Name.StartsWith("EPSON Auto", System.StringComparison.OrdinalIgnoreCase) || this.selectedItem.IsForAuto)
                            {
                                this.printer.ChangeCurrentMedia(
                                    this.selectedItem.DisplayName, this.source);
                            }
                            this.printer.PrinterSdk.EnableMediaTrigger = false;
                        }                  
                        else
                        {
                            if (!this.CurrentSourceMedia.Name.StartsWith("EPSON Auto", System.StringComparison.OrdinalIgnoreCase) || this.selectedItem.IsForAuto)
                            {
                                this.printer.ChangeCurrentMedia(
                                    this.selectedItem.DisplayName, this.source);
                            }
                            this.printer.PrinterSdk.EnableSheetMediaTrigger = false;
                        }
                        // Looks up the configuration whose name equals the source's current SDK
                        // media name, read after any change above.
                        MediaCfg media = this.printer.Medias.FirstOrDefault(
                            mm => (mm.Name == this.printer.PrinterSdk.CurrentMedia?.Name && this.source == MediaSourceType.Roll) 
                            || (mm.Name == this.printer.PrinterSdk.SheetCurrentMedia?.Name && this.source != MediaSourceType.Roll)
                            );
                        if (media != null)
                        {
                            // Copy2Media receives the source's current SDK media.
                            media.Copy2Media(this.source == MediaSourceType.Roll ? this.printer.PrinterSdk.CurrentMedia : this.printer.PrinterSdk.SheetCurrentMedia);
                        }
                        this.printer.Save();
                        this.WasMediaSelected = true;

                        this.OnCloseRequest?.Invoke(true);
                    },
                    () =>
                    {
                        // Enabled only with a selected item whose display name is longer than four
                        // characters, unless both the current and the selected media are automatic
                        // and the source's trigger already equals the item's IsForAuto; for
                        // example, an automatic current media, an automatic selection, a trigger
                        // of true and an IsForAuto of true keep the command disabled.
                        return this.Medias.Count > 0
                            && this.SelectedItem != null
                            && this.SelectedItem.DisplayName != null
                            && this.SelectedItem.DisplayName.Length > 4
                            && (this.CurrentSourceMedia.Name == null || !this.CurrentSourceMedia.Name.StartsWith("EPSON Auto", System.StringComparison.OrdinalIgnoreCase)
                                || !this.selectedItem.DisplayName.StartsWith("EPSON Auto", System.StringComparison.OrdinalIgnoreCase)
                                || this.CurrentSourceAutoTrigger != this.selectedItem.IsForAuto);
                    });
                }
                return this.cmdOk;
            }
        }
        public RelayCommand CmdClose
        {
            get
            {
                if (this.cmdClose == null)
                {
                    // Nothing is changed or saved; only the flag and a close request with false
                    // are raised.
                    this.cmdClose = new RelayCommand(() =>
                    {
                        this.WasMediaSelected = false;
                        this.OnCloseRequest?.Invoke(false);
                    });
                }
                return this.cmdClose;
            }
        }

        public string WindowDescriptionString
        {
            // Text is passed through the language translation lookup.
            get { return MsPwLanguage.Language.tr("Select the media"); }
        }

        public string AutoPositionOnListString
        {
            get { return MsPwLanguage.Language.tr("Automatic media are marked on the list"); }
        }

        /// <summary>
        /// One row of the media list; IsForAuto is set in LoadMedias for names starting with "EPSON
        /// Auto".
        /// </summary>
        public class MediaItem : ObservableObject
        {
            private string displayName;
            private bool isSelected;

            public string DisplayName
            {
                get { return this.displayName; }
                set { this.Set(nameof(this.DisplayName), ref this.displayName, value); }
            }

            public bool IsSelected
            {
                get { return this.isSelected; }
                set { this.Set(nameof(this.IsSelected), ref this.isSelected, value); }
            }

            public bool IsForAuto { get; set; }
        }
    }
}
