/*
 * Data-free message that validateCode sends for an empty code or one lacking "FJ-".
 */
using GalaSoft.MvvmLight.Messaging;

namespace WpfLicDialog.Messaging
{
    internal class InvalidActivationCodeMessage : MessageBase
    {
}
}
