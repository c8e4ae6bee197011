/*
 * Data-free message that cancelActivation sends after cancelling a running activation.
 */
using GalaSoft.MvvmLight.Messaging;

namespace WpfLicDialog.Messaging
{
    internal class HideWindowMessage : MessageBase
    {
}
}
