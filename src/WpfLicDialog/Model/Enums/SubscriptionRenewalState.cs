/*
 * Four subscription renewal states, numbered 0 to 3 from Expired to Renewing.
 */
namespace WpfLicDialog.Model.Enums
{
    enum SubscriptionRenewalState
    {
        Expired,
        Over90Days,
        Below90Days,
        Renewing
    }
}
