/*
 * Six internal activation modes, numbered 0 to 5 in declared order.
 */
namespace WpfLicDialog.Model.Enums
{
    enum ActivationMode
    {
        Activation,
        Renewal,
        Refresh,
        Usage,
        Deactivation,
        NumberOfDevicesRenewal
    }
}
