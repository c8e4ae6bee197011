/*
 * Wraps one format configuration as a bindable item carrying a waiting-file count and an activity
 * flag, both of which raise change notification whenever they are set.
 */
using MelnoLia.MvvmLight.Observable;

namespace PrintManager.HelperClasses
{
    class FlatFormatInfo : DependencyObservableObject
    {
        #region Persistent Members

        private bool isCurrentlyActive = false;

        private int waitingFiles = 0;

        private Model.FormatCfg formatCfg;

        #endregion

        #region Public Properties

        /// <summary>
        /// Files of this format waiting in its hot folder.
        /// </summary>
        public int WaitingFiles
        {
            get { return waitingFiles; }
            set
            {
                // Notifies even when the value is unchanged, since there is no equality check.
                waitingFiles = value;
                RaisePropertyChanged(nameof(WaitingFiles));
            }
        }

        // true kdykoliv probíhá tisk
        public bool IsCurrentlyActive
        {
            get { return isCurrentlyActive; }
            set
            {
                isCurrentlyActive = value;
                RaisePropertyChanged(nameof(IsCurrentlyActive));
            }
        }

        /// <summary>
        /// Unlike the other two properties, replacing the configuration raises no change
        /// notification, so bound views keep showing the old one.
        /// </summary>
        public Model.FormatCfg FormatCfg
        {
            get
            {
                return formatCfg;
            }

            set
            {
                formatCfg = value;
            }
        }

        public string Id { get; private set; }

        #endregion

        #region Public Methods
        /// <summary>
        /// Delegates to the configuration, so it throws a NullReferenceException while FormatCfg is
        /// unset.
        /// </summary>
        public override string ToString()
        {
            return formatCfg.ToString();
        }
        #endregion
    }
}
