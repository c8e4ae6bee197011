/*
 * Messenger message that carries a text description of a failed service connection in Message.
 */
using GalaSoft.MvvmLight.Messaging;

namespace WpfLicDialog.Messaging
{
    internal class CannotConnectToServiceErrorMessage : MessageBase
    {
        public CannotConnectToServiceErrorMessage(
            string message)
        {
            Message = message;
        }

        public string Message { get; set; }
    }
}
