namespace MelnoLia.MvvmLight.Components
{
    using GalaSoft.MvvmLight.Messaging;
    using MelnoLia.MvvmLight.Messaging;

    /// <summary>
    /// A messenger token that ties a window to its view model. Cancel asks that window to close.
    /// </summary>
    public class UniqueToken
    {
        public object Token { get; } = new object();

        public void Cancel()
        {
            Messenger.Default.Send(new CloseWindowMessage { UniqueToken = this }, Token);
        }
    }
}
