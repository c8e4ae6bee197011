/*
 * Distinguishes built-in from custom media, values 0 and 1, each described through an EnumStrings
 * resource key.
 */
using MelnoLia.SDKPrinters.Enums;
using PrintManager.HelperClasses;

namespace PrintManager.Model
{
    public enum MediaType
    {
        [LocalizedDescription("MediaTypeBuildIn", NameResourceType = typeof(EnumStrings))]
        BuildIn = 0,

        [LocalizedDescription("MediaTypeCustom", NameResourceType = typeof(EnumStrings))]
        Custom = 1,
    }

}
