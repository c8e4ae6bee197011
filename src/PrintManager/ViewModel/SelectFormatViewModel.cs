/*
 * Backs the format import dialog. InitalizePrinterList records the target printer and lists every
 * other printer in the current groups, sorted by display name; it also sets the title. Choosing
 * SelectedPrinter fills Formats with that printer's Standard, Dynamic and VirtualFile formats,
 * each wrapped with a selection flag and sorted by name. CmdOk copies CustomFormatSize from the
 * checked source formats onto same-named formats of the target, saves each one and raises
 * OnCloseRequest(true). CmdClose raises OnCloseRequest(false).
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using NLog;
using MelnoLia.MvvmLight.Observable;
using PrintManager.HelperClasses;
using PrintManager.Model;
using PrintManager.View;

namespace PrintManager.ViewModel
{
    internal class SelectFormatViewModel : DependencyViewModelBase
    {
        #region Fields

        private ObservableCollection<FormatCfgEx> formats = null;
        private RelayCommand cmdClose;
        private RelayCommand cmdOk;
        private string title;
        private ObservableCollection<PrinterCfg> printers;
        private PrinterCfg selectedPrinter;
        /// <summary>
        /// Receives the imported sizes; it is set only by InitalizePrinterList, which must run
        /// before CmdOk.
        /// </summary>
        private PrinterCfg targetPrinter;

        public SelectFormatViewModel()
        {

        }


        #endregion



        #region Public Api

        public void InitalizePrinterList(PrinterCfg printer)
        {
            targetPrinter = printer;
            // The target is filtered out with != so it cannot be chosen as its own source.
            Printers = new ObservableCollection<PrinterCfg>(CfgHelper.GetPrintersFromCurrentGroups().Where(p => p != printer).OrderBy(p => p.DisplayName));

            Title=printer.DisplayName;

            
        }

      
        public void InitalizeFormatList(PrinterCfg printer)
        {
            SelectedPrinter = printer;

            // The query below builds a new list, so the printer's own Formats list is not changed
            // by the filtering.
            List<FormatCfg> formatList = printer.Formats;
            formatList = (from c in formatList
                          where c.Type == FormatType.VirtualFile ||
                                c.Type == FormatType.Standard ||
                                c.Type == FormatType.Dynamic
                          select c).ToList();
            // Wrappers start unchecked; with formats "Letter" and "A4" the list shows A4 first.
            Formats = new ObservableCollection<FormatCfgEx>(formatList.Select(f => new FormatCfgEx(f)).OrderBy(c => c.Format.Name));

        }
        #endregion

        #region Properties

        public string Title
        {
            get { return title; }
            set
            {
                Set("Title", ref title, value);
            }

        }

        public ObservableCollection<FormatCfgEx> Formats
        {
            get { return formats; }
            set { Set("Formats", ref formats, value); }
        }

        public ObservableCollection<PrinterCfg> Printers
        {
            get { return printers; }
            set { Set("Printers", ref printers, value); }
        }

        public PrinterCfg SelectedPrinter
        {
            get { return selectedPrinter; }
            set
            {
                // The format list is rebuilt only when Set reports a change and the new value is
                // non-null. Clearing the selection keeps the previous Formats.
                if (Set("SelectedPrinter", ref selectedPrinter, value) && value != null)
                    InitalizeFormatList(value);
            }
        }
        #endregion

        #region IRequestCloseViewModel implementation

        public event BaseCfgViewModel.CloseRequest OnCloseRequest;

        #endregion

        #region Cmd's

        public AppIcons AppIcon => AppIcons.SwitchFormStyles;

        public RelayCommand CmdOk => cmdOk ?? (cmdOk = new RelayCommand(() =>
        {
            // With no printer chosen, formats is null and list is null; the check below then shows
            // the message instead of throwing.
            var list = formats?.Where(c => c.IsSelectedToImport).Select(c => c.Format).ToList();

            if (list == null || list.Count() == 0)
            {
                MessageBox.Show("No format is selected!");
                return;
            }

            // The target printer's formats take the size of the selected source format of the
            // same name.
            foreach (var dest in targetPrinter.Formats)
            {
                // Matching is by name, so with duplicate names the first selected entry wins for
                // all of them.
                var src = list.FirstOrDefault(c => c.Name == dest.Name);
                if (src == null)
                    continue;
                dest.CustomFormatSize = src.CustomFormatSize;
                // Each updated target format is saved on its own as soon as its size is copied.
                dest.Save();
            }
            // The dialog closes with true only after every matching target format has been saved.
            OnCloseRequest?.Invoke(true);
        }));

        public RelayCommand CmdClose => cmdClose ?? (cmdClose = new RelayCommand(() => { OnCloseRequest?.Invoke(false); }));
        #endregion

        #region Translations
        public string SourcePrinterTitleString =>MsPwLanguage.Language.tr("Source Printer");
        public string SourceFormatsTitleString => MsPwLanguage.Language.tr("Source Formats");
        public string OkButtonString => MsPwLanguage.Language.tr("Ok");
        public string CancelButtonString => MsPwLanguage.Language.tr("Cancel");
        
        public string ImportFromString => MsPwLanguage.Language.tr("Import {0} from");
        #endregion

        #region Nested types

        /// <summary>
        /// Pairs one source format with the checkbox state that decides whether its size is
        /// imported. The private Format setter keeps each wrapper bound to the format it was
        /// created with.
        /// </summary>
        public class FormatCfgEx : DependencyObservableObject
        {
            private bool isSelectedToImport;
            private FormatCfg format;

            public FormatCfg Format
            {
                get { return format; }
                private set { Set("Format", ref format, value); }
            }

            public FormatCfgEx(FormatCfg f)
            {
                Format = f;
            }

            public bool IsSelectedToImport
            {
                get { return isSelectedToImport; }
                set { Set("IsSelectedToImport", ref isSelectedToImport, value); }
            }

            /// <summary>
            /// Shows the custom size, width by length; empty text while no format or size is set.
            /// </summary>
            public string FormatInfo => Format?.CustomFormatSize == null ? string.Empty : Format.CustomFormatSize.ToString();
        }

        #endregion
    }
}
