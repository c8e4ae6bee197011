namespace MelnoLia.MvvmLight.Components
{
    using GalaSoft.MvvmLight;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Busy state and status text of a window, shown as an overlay while work runs.
    /// </summary>
    public class BusyProvider : ObservableObject
    {
        private bool isBusy;
        private string status;

        public BusyProvider()
        {
        }

        /// <param name="delayMilliseconds">The delay the caller gives, in milliseconds.</param>
        public BusyProvider(int delayMilliseconds)
        {
            DelayMilliseconds = delayMilliseconds;
        }

        public int DelayMilliseconds { get; }

        public bool IsBusy
        {
            get { return isBusy; }
            set { Set(ref isBusy, value); }
        }

        public string Status
        {
            get { return status; }
            set { Set(ref status, value); }
        }

        /// <summary>
        /// Runs the action on a worker thread while IsBusy is true.
        /// </summary>
        public Task StartBusyTask(Action action)
        {
            IsBusy = true;
            return Task.Run(() =>
            {
                try
                {
                    action();
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }
    }
}
