/*
 * Five internal deactivation states, numbered 0 to 4, with DeactivateWelcome as the default.
 */
namespace WpfLicDialog.Model.Enums
{
    enum DeactivationState
    {
        DeactivateWelcome,

        SuccessManual,

        SuccessOnline,

        Error,

        Deactivating
    }
}
