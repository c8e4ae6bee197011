/*
 * Selects who handles color management, with explicit values 0 to 2: it is disabled, the printer
 * does it, or this software does. Each value has an EnumStrings description key.
 */
using MelnoLia.SDKPrinters.Enums;
using PrintManager.HelperClasses;

namespace PrintManager.Model
{
    public enum IccManagementType
    {
        [LocalizedDescription("IccManagementTypeDisabled", NameResourceType = typeof(EnumStrings))]
        Disabled = 0,

        [LocalizedDescription("IccManagementTypePrinterManagesColors", NameResourceType = typeof(EnumStrings))]
        PrinterManagesColors = 1,

        [LocalizedDescription("IccManagementTypeThisSoftwareManagesColors", NameResourceType = typeof(EnumStrings))]
        ThisSoftwareManagesColors = 2,
    }

}
