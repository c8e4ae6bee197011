/*
 * Defines four ICC rendering intents with explicit values 0 to 3. Each is tied through
 * LocalizedDescription to an EnumStrings resource key that supplies its displayed name.
 */
using MelnoLia.SDKPrinters.Enums;
using PrintManager.HelperClasses;

namespace PrintManager.Model
{
    public enum IccIntent
    {
        [LocalizedDescription("IccIntentPreceptual", NameResourceType = typeof(EnumStrings))]
        Perceptual = 0,

        [LocalizedDescription("IccIntentRelativeColorimetric", NameResourceType = typeof(EnumStrings))]
        RelativeColorimetric = 1,

        [LocalizedDescription("IccIntentSaturation", NameResourceType = typeof(EnumStrings))]
        Saturation = 2,

        [LocalizedDescription("IccIntentAbsoluteColorimetric", NameResourceType = typeof(EnumStrings))]
        AbsoluteColorimetric = 3,
    }

}
