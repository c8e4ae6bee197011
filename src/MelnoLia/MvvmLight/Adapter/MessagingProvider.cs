namespace MelnoLia.MvvmLight.Adapter
{
    using GalaSoft.MvvmLight.Messaging;

    /// <summary>
    /// The messenger the view models send on and the windows listen on.
    /// </summary>
    public static class MessagingProvider
    {
        public static IMessenger Instance
        {
            get { return Messenger.Default; }
        }
    }
}
