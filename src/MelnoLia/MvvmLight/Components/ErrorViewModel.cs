namespace MelnoLia.MvvmLight.Components
{
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Command;
    using MelnoLia.MvvmLight.OS;
    using System.Collections.ObjectModel;
    using System.Threading;

    /// <summary>
    /// The error shown by a window, with links the user may follow for help.
    /// </summary>
    public class ErrorViewModel : ObservableObject
    {
        private bool hasError;
        private string errorMessage;

        public bool HasError
        {
            get { return hasError; }
            set { Set(ref hasError, value); }
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
            set { Set(ref errorMessage, value); }
        }

        public ObservableCollection<ErrorExternalLinkCommand> ErrorViewModelCustomCommands { get; } = new ContextCollection<ErrorExternalLinkCommand>();

        /// <summary>
        /// Adds on the thread that created it (the window's), as a bound collection needs: the view
        /// models add links from worker threads.
        /// </summary>
        private sealed class ContextCollection<T> : ObservableCollection<T>
        {
            private readonly SynchronizationContext context = SynchronizationContext.Current;

            protected override void InsertItem(int index, T item)
            {
                if (context == null || context == SynchronizationContext.Current)
                    base.InsertItem(index, item);
                else
                    context.Send(state => base.InsertItem(index, item), null);
            }
        }
    }

    /// <summary>
    /// A captioned command that opens a link.
    /// </summary>
    public class ErrorExternalLinkCommand : RelayCommand
    {
        public ErrorExternalLinkCommand(string caption, string link)
            : base(() => ProcessOS.StartProcess(link))
        {
            Caption = caption;
            Link = link;
        }

        public string Caption { get; }
        public string Link { get; }
    }
}
