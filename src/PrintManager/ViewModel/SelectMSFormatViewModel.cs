/*
 * Backs the format selection dialog with a list of MS formats, localized button texts and the
 * application icon. Its OK and cancel commands only raise OnCloseRequest with true or false, and
 * the window turns that into its DialogResult. The format list stays null until
 * InitalizeFormatList is called, because the constructor does not create it.
 */
using GalaSoft.MvvmLight.CommandWpf;
using MelnoLia.MvvmLight.Observable;
using PrintManager.Entity;
using PrintManager.HelperClasses;
using PrintManager.Model;
using System.Collections.ObjectModel;
using Lx = Common.Lex.Lex;
using Res = PrintManager.HelperClasses.Language;
using City = PrintManager.Entity.MainWindowEntity;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// Selezione del formato MS
    /// </summary>
    internal class SelectMSFormatViewModel : DependencyViewModelBase
    {
        /// <summary>
        /// Null until InitalizeFormatList runs, so a binding to MsFormats sees no items before that
        /// call.
        /// </summary>
        private ObservableCollection<MSFormat> msFormats;
        private RelayCommand cmdClose, cmdOk;
        /// <summary>
        /// Raised with true by CmdOk and false by CmdClose; with no subscriber the commands do
        /// nothing.
        /// </summary>
        public event BaseCfgViewModel.CloseRequest OnCloseRequest;

        public SelectMSFormatViewModel()
        {
        }

        /// <summary>
        /// Inizializza i formati di stampa
        /// </summary>
        public void InitalizeFormatList()
        {
            // A new empty collection replaces any previous one, and the property setter notifies
            // bindings of the change.
            this.MsFormats = new ObservableCollection<MSFormat>();
        }

        public ObservableCollection<MSFormat> MsFormats
        {
            get
            {
                return this.msFormats;
            }

            set
            {
                // MvvmLight's Set stores the value and raises PropertyChanged only when it differs
                // from the current one.
                Set(() => MsFormats, ref this.msFormats, value);
            }
        }

        /// <summary>
        /// Read from the shared MainWindowEntity on every get, with no change notification of its
        /// own.
        /// </summary>
        public AppIcons AppIcon => City.AppIcon;

        public RelayCommand CmdOk
        {
            get
            {
                // Created lazily once, so every binding that reads CmdOk gets the same command
                // instance.
                if (this.cmdOk == null)
                {
                    this.cmdOk = new RelayCommand(() =>
                    {
                        OnCloseRequest?.Invoke(true);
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
                    // Cancel path: it passes false, so the dialog result tells the caller that no
                    // format was confirmed.
                    this.cmdClose = new RelayCommand(() =>
                    {
                        OnCloseRequest?.Invoke(false);
                    });
                }

                return this.cmdClose;
            }
        }

        /// <summary>
        /// Each label is looked up through Lx on every read and raises no change notification.
        /// </summary>
        public string OkButtonString => Lx.Get(Res.SelectFormatView_OkButton);

        public string CancelButtonString => Lx.Get(Res.SelectFormatView_CancelButton);

        public string ImportFromMSString => Lx.Get(Res.SelectFormatView_ImportFromMS);
    }
}
