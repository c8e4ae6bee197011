/*
 * Holds the state of an update dialog for data binding: check status, release date and version,
 * download address, step visibility, progress, error text and button enablement. Nothing here
 * computes a value; whoever owns the instance sets each property. Every setter stores its value
 * and raises PropertyChanged so bound controls refresh. OnCloseEvent is the only route back to the
 * owner.
 */
namespace PrintManager.ViewModel
{
    using System;
    using GalaSoft.MvvmLight;
    using NLog;
    using PrintManager.HelperClasses;

    internal class UpdateViewModel : ViewModelBase
    {
        /// <summary>
        /// One NLog logger, named after this class and shared by all instances and subclasses.
        /// </summary>
        protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private string autoUpdateCheckStatus;
        private bool newVersionAvailable;
        private string updateFileUrl;
        private bool firstStepVisible;
        private bool secondStepVisible;
        private string errorInfo;
        private int progressValue;
        private int progressMax;
        private bool isProgressInitalize;
        private bool abortButtonCanExecute;
        private bool retryButtonCanExecute;
        private SelfUpdateObj.CheckStatus checkStatus;
        private DateTime releaseDate;
        private string updateVersion;

        /// <summary>
        /// A public delegate field rather than an event: it is null until assigned, a plain
        /// assignment replaces any earlier handler, and code outside the class can invoke it.
        /// </summary>
        public EventHandler OnCloseEvent;

        public string UpdateFileUrl
        {
            get { return updateFileUrl; }
            set
            {
                updateFileUrl = value;
                // RaisePropertyChanged with no argument takes the caller's member name, here
                // UpdateFileUrl. No setter compares old and new values, so assigning an equal
                // value still notifies.
                RaisePropertyChanged();
            }
        }

        public SelfUpdateObj.CheckStatus CheckStatus
        {
            get { return checkStatus; }
            set
            {
                checkStatus = value;
                RaisePropertyChanged();
            }
        }

        public bool NewVersionAvailable
        {
            get { return newVersionAvailable; }
            set
            {
                newVersionAvailable = value;
                RaisePropertyChanged();
            }
        }

        public string AutoUpdateCheckStatus
        {
            get { return autoUpdateCheckStatus; }
            set
            {
                autoUpdateCheckStatus = value;
                RaisePropertyChanged();
            }
        }

        public bool FirstStepVisible
        {
            get { return firstStepVisible; }
            set
            {
                firstStepVisible = value;
                RaisePropertyChanged();
            }
        }

        public bool SecondStepVisible
        {
            get { return secondStepVisible; }
            set
            {
                secondStepVisible = value;
                RaisePropertyChanged();
            }
        }

        public bool IsProgressInitalize
        {
            get { return isProgressInitalize; }
            set
            {
                isProgressInitalize = value;
                RaisePropertyChanged();
            }
        }

        public string ErrorInfo
        {
            get { return errorInfo; }
            set
            {
                errorInfo = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// ProgressValue and ProgressMax are set independently; nothing keeps the value between
        /// zero and the maximum.
        /// </summary>
        public int ProgressValue
        {
            get { return progressValue; }
            set
            {
                progressValue = value;
                RaisePropertyChanged();
            }
        }

        public int ProgressMax
        {
            get { return progressMax; }
            set
            {
                progressMax = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The two button flags are plain booleans for bindings to read; nothing here ties them to
        /// a command's CanExecute.
        /// </summary>
        public bool RetryButtonCanExecute
        {
            get { return retryButtonCanExecute; }
            set
            {
                retryButtonCanExecute = value;
                RaisePropertyChanged();
            }
        }

        public bool AbortButtonCanExecute
        {
            get { return abortButtonCanExecute; }
            set
            {
                abortButtonCanExecute = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Until set, ReleaseDate holds default(DateTime), which equals DateTime.MinValue.
        /// </summary>
        public DateTime ReleaseDate
        {
            get { return releaseDate; }
            set
            {
                releaseDate = value;
                RaisePropertyChanged();
            }
        }

        public string UpdateVersion
        {
            get { return updateVersion; }
            set
            {
                updateVersion = value;
                RaisePropertyChanged();
            }
        }
    }
}
