/*
 * Chooses between fitting to the page and a custom layout, with values 0 and 1 and localized
 * descriptions.
 */
using MelnoLia.SDKPrinters.Enums;
using PrintManager.HelperClasses;

namespace PrintManager.Model
{
    public enum LayoutType
    {
        [LocalizedDescription("LayoutType_FitToPage", NameResourceType = typeof(EnumStrings))]
        FitToPage = 0,

        [LocalizedDescription("LayoutType_Custom", NameResourceType = typeof(EnumStrings))]
        Custom = 1,
    }
}
