/*
 * Internal messenger tokens; the only member, CloseWindow, has value 0.
 */
namespace WpfLicDialog.Messaging
{
    enum MessengerToken
    {
        CloseWindow
    }
}
