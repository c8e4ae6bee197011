/*
 * Internal list of fourteen activation dialog states, numbered 0 to 13 in declared order, with
 * ActivateWelcome as the default value 0.
 */
namespace WpfLicDialog.Model.Enums
{
    enum ActivationState
    {
        ActivateWelcome,

        ActivateChoice,

        Refresh,

        DongleKey,

        Upgrade,

        Renew,

        Deactivate,

        Registration,

        OfflineActivation,

        Success,

        SuccessRefresh,

        ExpriedSubscription,

        Error,

        DeactivationSuccess
    }
}
