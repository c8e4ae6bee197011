/*
 * Handles reports of unrecognized printer media, one modal dialog at a time. The static ShowWindow
 * builds a key from each report, drops duplicates and queues the rest, and the head of the queue
 * is shown on the UI dispatcher; when its window closes, OnWindowClosed removes it and shows the
 * next. Inside a dialog, AddToCatalog loads the catalog XML, or starts a new one, and then takes
 * one of two paths. Outside log mode it writes the reported code as an alias on a paper chosen
 * from the catalog. In log mode it appends a new paper element with an entry, and the result
 * always appears in StatusMessage.
 */
using GalaSoft.MvvmLight.CommandWpf;
using PrintManager.HelperClasses;
using PrintManager.Model;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Fuji;
using MelnoLia.SDKPrinters.Psm;
using Lx = Common.Lex.Lex;
using Res = PrintManager.HelperClasses.Language;
using PrintManager.View;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// "Report the paper": shown when the printer reports media it does not know about.
    /// The paper is either added to the paper catalog or its code is assigned to a paper of the catalog.
    /// </summary>
    internal partial class UnknownEpsonPaperViewModel : ViewModelBase
    {
        private readonly PrinterCfg printerCfg;
        private readonly IFileMediaCatalog catalog;
        /// <summary>
        /// The report being handled: PaperSize becomes the paper code, Source decides sheet or
        /// roll, IsLogMode picks the add path, and LogAlias is the alias to assign.
        /// </summary>
        private readonly UnrecognizedMediaEventArgs media;

        private string paperName;
        private FujiDX400PaperType selectedPaperType;
        private string statusMessage;
        /// <summary>
        /// Set after a successful save or when the paper is found already present; from then on
        /// CmdAdd only closes the dialog.
        /// </summary>
        private bool isAdded;
        private IReadOnlyList<CatalogPaperItem> catalogPapers;
        private CatalogPaperItem selectedCatalogPaper;

        private RelayCommand cmdAdd;
        private RelayCommand cmdClose;

        public event CloseRequest OnCloseRequest;

        public UnknownEpsonPaperViewModel(PrinterCfg printerCfg, IFileMediaCatalog catalog, UnrecognizedMediaEventArgs media)
        {
            this.printerCfg = printerCfg;
            this.catalog = catalog;
            this.media = media;
            // Built once from the printer SDK's supported media, keeping only FujiDX400Media
            // entries; a null printer config or SDK gives an empty list.
            this.catalogPapers = (printerCfg?.PrinterSdk?.SupportedMedias ?? new PrinterMedia[0]).OfType<FujiDX400Media>()
                .Select(m => new CatalogPaperItem(m)).ToList();
        }

        //======================================== upper info ========================================
        public string PrinterName { get { return printerCfg != null ? printerCfg.Name : null; } }

        /// <summary>
        /// A cassette report is later written as a Roll paper, and any other source as Sheet.
        /// </summary>
        public bool IsCassette { get { return media != null && media.Source == PaperSourceKind.Cassette; } }

        public bool IsLogMode { get { return media != null && media.IsLogMode; } }

        // the paper name and paper type fields apply only in log mode
        public bool ShowNewPaperFields { get { return IsLogMode; } }

        public string HeaderText { get { return Lx.Get(Res.SelectFOrmatView_HeaderMS); } }

        public string SourceText { get { return Lx.Get(Res.SelectFOrmatView_SourceText); } }

        public string CodeText { get { return Lx.Get(Res.SelectFormatView_Code); } }

        public string SizeText { get { return Lx.Get(Res.SelectFormatView_Size); } }

        public IReadOnlyList<CatalogPaperItem> CatalogPapers { get { return this.catalogPapers; } }

        public CatalogPaperItem SelectedCatalogPaper
        {
            get { return this.selectedCatalogPaper; }
            set { Set(() => SelectedCatalogPaper, ref this.selectedCatalogPaper, value); }
        }

        public string ReplaceAliasText { get { return Lx.Get(Res.SelectFOrmatView_ReplaceAlias); } }

        public string AddButtonText { get { return Lx.Get(Res.SelectFOrmatView_AddButton); } }

        public string FormatText { get { return Lx.Get(Res.AddMSToCatalogView_Format); } }

        public IEnumerable<FujiDX400PaperType> PaperTypes
        {
            get
            {
                // Every value of the enum is offered, in declaration order.
                return Enum.GetValues(typeof(FujiDX400PaperType)).Cast<FujiDX400PaperType>();
            }
        }

        public FujiDX400PaperType SelectedPaperType
        {
            get { return this.selectedPaperType; }
            set { Set(() => SelectedPaperType, ref this.selectedPaperType, value); }
        }

        public string PaperName
        {
            get { return this.paperName; }
            set { Set(() => PaperName, ref this.paperName, value); }
        }

        public string EntryText { get { return Lx.Get(Res.SelectFOrmatView_Entry); } }

        /// <summary>
        /// Null when no catalog was given, so bindings show an empty path instead of failing.
        /// </summary>
        public string CatalogPath { get { return this.catalog != null ? this.catalog.CatalogPath : null; } }

        public string StatusMessage
        {
            get { return this.statusMessage; }
            // The private setter means only AddToCatalog and AssignLogCode change the status text.
            private set { Set(() => StatusMessage, ref this.statusMessage, value); }
        }

        public RelayCommand CmdAdd { get { return this.cmdAdd ?? (this.cmdAdd = new RelayCommand(() => AddToCatalog())); } }

        /// <summary>
        /// ShowNext subscribes window.Close to OnCloseRequest, so this command closes the dialog.
        /// </summary>
        public RelayCommand CmdClose { get { return this.cmdClose ?? (this.cmdClose = new RelayCommand(() => this.OnCloseRequest?.Invoke())); } }

        //======================================== add to catalog ========================================
        private void AddToCatalog()
        {
            if (this.isAdded)   // once the paper has been added the button just closes the dialog
            {
                this.OnCloseRequest?.Invoke();
                return;
            }

            // The checks run in order (printer config, source path, catalog file, mode), and each
            // failure stops with a status message before anything is written.
            if (this.printerCfg == null)
            {
                this.StatusMessage = "Eseguire prima configurazione stampante. (Paper/printer not configured yet.)";
                return;
            }

            if (string.IsNullOrWhiteSpace(this.printerCfg.SourcePath))
            {
                this.StatusMessage = string.Format(this.ConfigFolderNotFoundFormatString,
                    this.printerCfg.SourcePath);
                return;
            }

            // The catalog is non-null when the dialog comes from ShowWindow, which rejects a null
            // catalog.
            string path = this.catalog.CatalogPath;
            bool fileCreated = false;
            XDocument doc;

            if (File.Exists(path))
            {
                try
                {
                    // If the file cannot be parsed as XML, the method reports it as damaged and
                    // returns without writing, so the existing file stays as it is.
                    doc = XDocument.Load(path);
                }
                catch (Exception)
                {
                    this.StatusMessage = string.Format(this.CatalogDamagedFormatString, path);
                    return;
                }
            }
            else
            {
                // no catalog file on disk yet: a new catalog is created
                doc = BuildCatalogFromPrinter();
                // Nothing is on disk yet; the new document is written only by a later successful
                // Save, and this flag only picks the "created" message.
                fileCreated = true;
            }

            if (doc == null)
            {
                this.StatusMessage = this.CannotReadCatalogString;
                return;
            }

            // Outside log mode the paper name and type fields are ignored, and the report's code
            // is attached to a catalog paper instead.
            if (!this.IsLogMode)
            {
                AssignLogCode(doc, path, fileCreated);
                return;
            }

            // In log mode a blank or whitespace-only name is refused, since the name is what
            // identifies the new paper.
            if (string.IsNullOrWhiteSpace(this.PaperName))
            {
                this.StatusMessage = this.UnknownPaperNameString;
                return;
            }

            var paper = new FujiDX400Media(this.PaperName);
            paper.Code = this.media.PaperSize;
            // Example: a cassette report becomes Source Roll and any other source becomes Sheet,
            // the same mapping AssignAlias gets through isSheet.
            paper.Source = this.IsCassette ? FujiDX400Source.Roll : FujiDX400Source.Sheet;
            paper.Type = this.SelectedPaperType;

            // paper names are case-sensitive
            var existingPapers = from p in doc.Descendants()
                                 where IsPaperElement(p)
                                 select p;

            // Papers match on the exact name and on sheet-ness: a missing or non-"Sheet" source
            // counts as roll, so a cassette report named "Glossy" matches source="Roll", but not
            // source="Sheet".
            var target = existingPapers.FirstOrDefault(p => string.Equals(GetAttribute(p, "name"), paper.Name, StringComparison.Ordinal)
                && (GetAttribute(p, "source") == "Sheet") == (paper.Source == FujiDX400Source.Sheet));

            if (target != null)     // this paper already exists in the catalog: nothing to add
            {
                // Marking it added makes the next press close the dialog instead of retrying.
                this.isAdded = true;
                this.StatusMessage = this.AlreadyInCatalogString;
                return;
            }

            // Clears any earlier error so the later result message is the only one shown.
            this.StatusMessage = null;

            // The first windPaper element at any depth is used, not only the document root; the
            // new paper is appended to it.
            var root = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "windPaper");
            if (root == null)
            {
                this.StatusMessage = string.Format(this.CatalogDamagedFormatString, path);
                return;
            }

            var entry = BuildEntry(paper.Name);
            // This is a second duplicate test on the entry alone, searched under the whole root.
            // Example: a Roll "Glossy" with the same code already holds the same rollNameAs,
            // rollCode and rollLength "0.0", so a new Sheet "Glossy" is treated as already
            // present.
            if (root.Descendants().Any(e => IsSameEntry(e, entry)))
            {
                this.isAdded = true;
                this.StatusMessage = this.AlreadyInCatalogString;
                return;
            }

            // The change lives only in memory until Save below succeeds.
            root.Add(BuildAliasPreview(paper));

            try
            {
                // Save overwrites the whole file; isAdded is set only after it succeeds, so a
                // failed save leaves the button able to retry.
                doc.Save(path);
                this.isAdded = true;
                this.StatusMessage = fileCreated ? this.CatalogCreatedAndAddedString
                                                 : this.PaperAddedString;
            }
            catch (UnauthorizedAccessException)
            {
                // This more specific catch has to come before the general one, so a permission
                // error gets its own message naming the path.
                this.StatusMessage = string.Format(this.NoWritePermissionFormatString, path);
            }
            catch (Exception e)
            {
                this.StatusMessage = string.Format(this.CannotSaveFormatString, e.Message);
            }
        }

        // assigns the code of the reported media to the paper chosen from the catalog
        private void AssignLogCode(XDocument doc, string path, bool fileCreated)
        {
            // Without a paper picked from CatalogPapers there is nothing to attach the code to.
            if (this.selectedCatalogPaper == null)
            {
                this.StatusMessage = this.AssignLogCodeString;
                return;
            }

            string previousAlias;
            // The code is PaperSize as text and the name is the chosen paper's name. isSheet is
            // true unless the report is from a cassette, and LogAlias is the alias. A false result
            // means no matching paper element exists in this file.
            if (!AssignAlias(doc, this.media.PaperSize.ToString(), this.selectedCatalogPaper.Media.Name, !this.IsCassette, this.media.LogAlias, out previousAlias))
            {
                this.StatusMessage = string.Format(this.PaperNotInCatalogFileFormatString, path);
                return;
            }

            try
            {
                doc.Save(path);
                this.isAdded = true;
                if (fileCreated)
                {
                    this.StatusMessage = this.CatalogCreatedAndAddedString;
                }
                else
                {
                    // previousAlias is null when a new alias element was added, so the plain
                    // message is used; otherwise the message names the alias that was overwritten.
                    // An empty previous name also gives the plain message.
                    this.StatusMessage = string.IsNullOrEmpty(previousAlias)
                        ? this.LogCodeAssignedString
                        : string.Format(this.ReplaceAliasFormatString, previousAlias);
                }
            }
            catch (UnauthorizedAccessException)
            {
                this.StatusMessage = string.Format(this.NoWritePermissionFormatString, path);
            }
            catch (Exception e)
            {
                this.StatusMessage = string.Format(this.CannotSaveFormatString, e.Message);
            }
        }

        // the catalog file does not exist yet: start a new catalog
        private XDocument BuildCatalogFromPrinter()
        {
            // Only an empty windPaper root, which the caller fills and then saves.
            return new XDocument(new XElement("windPaper"));
        }

        /// <summary>
        /// Builds the catalog paper element: printerName holds the code. Any type other than
        /// Tachikiri is written as Tsuzuki and any source other than Sheet as Roll. A labelArea of
        /// zero or less falls back to 0.16, which FormatMm writes as "16".
        /// </summary>
        private static XElement MediaElement(FujiDX400Media media)
        {
            return new XElement("paper",
                    new XAttribute("printerName", media.Code.ToString()),
                    new XAttribute("name", media.Name ?? ""),
                    new XAttribute("type", media.Type == FujiDX400PaperType.Tachikiri ? "Tachikiri" : "Tsuzuki"),
                    new XAttribute("source", media.Source != FujiDX400Source.Sheet ? "Roll" : "Sheet"),
                    new XAttribute("labelArea", FormatMm(media.LabelArea > 0 ? media.LabelArea : (decimal)0.16)));
        }

        // the paper element that is added to the catalog, with its entry
        private XElement BuildAliasPreview(FujiDX400Media paper)
        {
            // The entry child comes from BuildEntry, so its rollCode is the reported PaperSize.
            var element = MediaElement(paper);
            element.Add(BuildEntry(paper.Name));
            return element;
        }

        // sets the alias of the given code on the catalog paper; the alias it replaces is returned
        internal static bool AssignAlias(XDocument doc, string code, string name, bool isSheet, string alias, out string previousAlias)
        {
            // Assigned first so that every return path, including the failures, leaves the out
            // value set.
            previousAlias = null;

            if (doc == null)
            {
                return false;
            }

            // The first paper element at any depth with the exact, case-sensitive name and the
            // same sheet-or-roll kind; a missing source counts as roll.
            var paper = doc.Descendants().FirstOrDefault(p => IsPaperElement(p)
                && string.Equals(GetAttribute(p, "name"), name, StringComparison.Ordinal)
                && (GetAttribute(p, "source") == "Sheet") == isSheet);
            if (paper == null)
            {
                return false;
            }

            // Only direct alias children of that paper are searched, and the first one with the
            // same code is used.
            XElement target = paper.Elements().FirstOrDefault(e => e.Name.LocalName == "alias" && GetAttribute(e, "code") == code);

            if (target == null)
            {
                // A missing alias or code is written as an empty attribute, and previousAlias
                // stays null.
                paper.Add(new XElement("alias", new XAttribute("name", alias ?? ""), new XAttribute("code", code ?? "")));
                return true;
            }

            // May be null if the existing alias has no name attribute, which the caller treats
            // like a new assignment.
            previousAlias = GetAttribute(target, "name");
            target.SetAttributeValue("name", alias ?? "");
            return true;
        }

        // <entry rollNameAs="{name}" rollCode="{code}" rollLength="0.0"/> for a new paper
        private XElement BuildEntry(string name)
        {
            // The rollCode comes from the report this instance handles, and rollLength is always
            // "0.0" for a new paper.
            return new XElement("entry",
                new XAttribute("rollNameAs", name ?? ""),
                new XAttribute("rollCode", this.media.PaperSize),
                new XAttribute("rollLength", "0.0"));
        }

        internal static bool IsSameEntry(XElement existing, XElement entry)
        {
            // Element names are compared by local name, so namespaces are ignored.
            if (existing == null || entry == null || existing.Name.LocalName != entry.Name.LocalName)
            {
                return false;
            }

            // Only these three attributes count; other attributes and child content are ignored,
            // and an attribute missing on both sides compares equal (null == null).
            return SameAttribute("rollNameAs") && SameAttribute("rollCode") && SameAttribute("rollLength");

            bool SameAttribute(string name)
            {
                return GetAttribute(existing, name) == GetAttribute(entry, name);
            }
        }

        // formats a 0..1 fraction labelArea value as the catalog's value ("0.16" -> "16")
        private static string FormatMm(decimal value)
        {
            // Example: 0.16 gives "16", 0.125 gives "12.5" and 0.1234 gives "12.34". At most two
            // decimals are kept, trailing zeros are dropped, and the invariant culture keeps a dot
            // separator.
            return (value * 100M).ToString("0.##", CultureInfo.InvariantCulture);
        }

        internal static string GetAttribute(XElement e, string attribute)
        {
            // Returns null for a null element or a missing attribute, which callers can tell apart
            // from an empty value.
            var a = e != null ? e.Attribute(attribute) : null;
            return a != null ? a.Value : null;
        }

        internal static bool IsPaperElement(XElement e)
        {
            return e != null && e.Name.LocalName == "paper";
        }

        internal static string GetElementValue(XElement e, string name)
        {
            // Only direct children are searched; Value joins all the text inside the first match,
            // and a null result means there is no such child.
            var child = e != null ? e.Elements().FirstOrDefault(c => c.Name.LocalName == name) : null;
            return child != null ? child.Value : null;
        }

        //======================================== labels ========================================
        public string HeaderRollString { get { return Lx.Get(Res.SelectFOrmatView_Source_MS); } }
        public string HeaderCassetteString { get { return Lx.Get(Res.CassetteRoll_MS); } }
        public string SourceLabelString { get { return Lx.Get(Res.SelectFOrmatView_Source_MS); } }
        public string SourceRollString { get { return Lx.Get(Res.AddMSToCatalogView_Source); } }
        public string SourceCassetteString { get { return Lx.Get(Res.AddMSToCatalogView_Roll); } }
        public string CodeLabelString { get { return Lx.Get(Res.AddMSToCatalogView_Code); } }
        public string SizeLabelString { get { return Lx.Get(Res.AddMSToCatalogView_Size); } }
        public string FormatLabelString { get { return Lx.Get(Res.AddMSToCatalogView_Format); } }
        public string PaperNameLabelString { get { return Lx.Get(Res.AddMSToCatalogView_PaperName); } }
        public string PaperTypeLabelString { get { return Lx.Get(Res.AddMSToCatalogView_PaperType); } }
        public string EntryLabelString { get { return Lx.Get(Res.AddMSToCatalogView_Entry); } }
        public string AddToCatalogString { get { return Lx.Get(Res.AddMSToCatalogView_Add); } }
        public string CloseString { get { return Lx.Get(Res.AddMSToCatalogView_Close); } }

        // status/warning texts
        public string UnknownPaperNameString { get { return Lx.Get(Res.SelectFOrmatView_String_UnknownPaperName); } }
        public string CatalogPaperLabelString { get { return Lx.Get(Res.SelectFOrmatView_String_CatalogPaperLabel); } }
        public string AssignLogCodeString { get { return Lx.Get(Res.SelectFOrmatView_String_AssignLogCode); } }
        public string ReplaceAliasFormatString { get { return Lx.Get(Res.SelectFOrmatView_String_ReplaceAliasFormat); } }
        /// <summary>
        /// This and the other "Format" texts are used as string.Format patterns, with the path or
        /// exception message as argument 0.
        /// </summary>
        public string ConfigFolderNotFoundFormatString { get { return Lx.Get(Res.SelectFOrmatView_String_ConfigFolderNotFoundFormat); } }
        public string CannotReadCatalogString { get { return Lx.Get(Res.SelectFOrmatView_String_CannotReadCatalog); } }
        public string CatalogDamagedFormatString { get { return Lx.Get(Res.SelectFOrmatView_String_CatalogDamagedFormat); } }
        public string AlreadyInCatalogString { get { return Lx.Get(Res.SelectFOrmatView_String_AlreadyInCatalog); } }
        public string CatalogCreatedAndAddedString { get { return Lx.Get(Res.SelectFOrmatView_String_CatalogCreatedAndAdded); } }
        public string PaperAddedString { get { return Lx.Get(Res.SelectFOrmatView_String_PaperAdded); } }
        public string NoWritePermissionFormatString { get { return Lx.Get(Res.SelectFOrmatView_String_NoWritePermissionFormat); } }
        public string CannotSaveFormatString { get { return Lx.Get(Res.SelectFOrmatView_String_CannotSaveFormat); } }
        public string LogCodeAssignedString { get { return Lx.Get(Res.SelectFOrmatView_String_LogCodeAssigned); } }
        public string PaperNotInCatalogFileFormatString { get { return Lx.Get(Res.SelectFOrmatView_String_PaperNotInCatalogFileFormat); } }

        //======================================== dialog factory ========================================
        // Only one dialog is open at a time: further reports are queued and shown after the open one closes.
        private static readonly NLog.Logger Logger = NLog.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType?.Name ?? "UnknownEpsonPaperViewModel");

        /// <summary>
        /// Guards pendingReports and openReportKey, because ShowWindow may be called from threads
        /// other than the UI thread.
        /// </summary>
        private static readonly object queueLock = new object();
        /// <summary>
        /// While a dialog is open, its report stays at index 0 and the others wait behind it in
        /// arrival order.
        /// </summary>
        private static readonly List<PendingReport> pendingReports = new List<PendingReport>();
        /// <summary>
        /// The key of the report whose dialog is open, or null when none is shown.
        /// </summary>
        private static string openReportKey;
        private static readonly decimal DefaultRollLengthCm = 6500;

        /// <summary>
        /// Holds the ShowWindow arguments until the report's turn comes.
        /// </summary>
        private sealed class PendingReport
        {
            public string Key;
            public PrinterCfg PrinterCfg;
            public IFileMediaCatalog Catalog;
            public UnrecognizedMediaEventArgs Media;
        }

        public static void ShowWindow(PrinterCfg printerCfg, IFileMediaCatalog catalog, UnrecognizedMediaEventArgs media)
        {
            // A report with any null argument is dropped without a message.
            if (printerCfg == null || catalog == null || media == null)
            {
                return;
            }

            lock (queueLock)
            {
                // The separator character keeps the parts apart, so printer "A" with path "bc"
                // cannot build the same key as printer "Ab" with path "c".
                var key = (printerCfg.Name ?? "") + "\u001F" + catalog.CatalogPath + "\u001F" + media.PaperSize + "\u001F" + media.LogAlias;

                // A report identical to the open or a queued one is ignored, so a repeated report
                // shows only one dialog.
                if (openReportKey == key || pendingReports.Any(p => p.Key == key))
                {
                    return;
                }

                pendingReports.Add(new PendingReport { Key = key, PrinterCfg = printerCfg, Catalog = catalog, Media = media });

                // Example: the first report makes the count 1 and is shown now; a second makes it
                // 2 and waits for OnWindowClosed.
                if (pendingReports.Count > 1)   // a dialog is already open, or already queued
                {
                    return;
                }
            }

            RequestShowNext();
        }

        private static void RequestShowNext()
        {
            // Off the UI thread the dialog is posted with BeginInvoke, so the caller returns at
            // once. With no Application, or on the UI thread, it is shown directly.
            if (System.Windows.Application.Current != null && !System.Windows.Application.Current.Dispatcher.CheckAccess())
            {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(ShowNext));
            }
            else
            {
                ShowNext();
            }
        }

        private static void ShowNext()
        {
            PendingReport next;
            lock (queueLock)
            {
                // Prevents a second dialog while one is open, and does nothing on an empty queue.
                if (openReportKey != null || pendingReports.Count == 0)
                {
                    return;
                }

                // The head is left in the list while shown; OnWindowClosed removes it.
                next = pendingReports[0];
                openReportKey = next.Key;
            }

            try
            {
                var viewModel = new UnknownEpsonPaperViewModel(next.PrinterCfg, next.Catalog, next.Media);
                var window = new UnknownEpsonPaperView(viewModel);
                // Both CmdClose and the add button after a successful add close the window through
                // this subscription.
                viewModel.OnCloseRequest += window.Close;

                // releases the single-open lock whichever way the window is closed
                window.Closed += OnWindowClosed;

                // ShowDialog blocks until the window closes; the Closed handler has already freed
                // the slot by then.
                window.ShowDialog();
            }
            catch (Exception ex)
            {
                // never let a dialog exception escape: release the slot and go on
                Logger.Error(ex, "SelectMSFormatView/UnknownEpsonPaperViewModel ShowNext");
                // If the window could not be built or shown, Closed may never fire, so the slot is
                // freed here and the queue moves on.
                OnWindowClosed(null, null);
            }
        }

        private static void OnWindowClosed(object sender, EventArgs args)
        {
            lock (queueLock)
            {
                // A second call for the same report finds no open key and does nothing.
                if (openReportKey == null)
                {
                    return;
                }

                openReportKey = null;

                // the open report is always the first one of the queue
                if (pendingReports.Count > 0)
                {
                    pendingReports.RemoveAt(0);
                }

                // When the queue is empty there is nothing more to show.
                if (pendingReports.Count == 0) { return; }
            }

            // Called outside the lock so the lock is not held while the next modal dialog runs; on
            // the UI thread it opens right away.
            RequestShowNext();
        }
    }
}
