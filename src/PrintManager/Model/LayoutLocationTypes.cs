/*
 * Gives two layout positions, centered or top-left corner, each with a fixed value and an
 * EnumStrings description key.
 */
using MelnoLia.SDKPrinters.Enums;
using PrintManager.HelperClasses;

namespace PrintManager.Model
{
    public enum LayoutLocationTypes
    {
        [LocalizedDescription("LayoutLocationTypes_Center", NameResourceType = typeof(EnumStrings))]
        Center = 0,

        [LocalizedDescription("LayoutLocationTypes_LeftTopCorner", NameResourceType = typeof(EnumStrings))]
        LeftTopCorner = 1,
    }
}
