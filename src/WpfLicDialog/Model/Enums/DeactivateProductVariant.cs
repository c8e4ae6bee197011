/*
 * Public set of five deactivation variants; Unknown is value 0 and therefore the default.
 */
namespace WpfLicDialog.Model.Enums
{
    public enum DeactivateProductVariant
    {
        Unknown,
        Manual,
        Online,
        SdkLiteManual,
        Intl
    }
}
