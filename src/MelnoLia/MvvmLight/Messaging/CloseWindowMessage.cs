namespace MelnoLia.MvvmLight.Messaging
{
    using GalaSoft.MvvmLight.Messaging;
    using MelnoLia.MvvmLight.Components;

    /// <summary>
    /// Asks the window tied to UniqueToken to close with the dialog result Result.
    /// </summary>
    public class CloseWindowMessage : MessageBase
    {
        public CloseWindowMessage()
        {
        }

        public CloseWindowMessage(object sender)
            : base(sender)
        {
        }

        public UniqueToken UniqueToken { get; set; }
        public bool? Result { get; set; }
    }

    /// <summary>
    /// Tells the window that a file could not be opened.
    /// </summary>
    public class UnableToOpenFileMessage : MessageBase
    {
    }
}
