/*
 * Lists the print format types with fixed integer values 0 to 5. Each member carries a
 * LocalizedDescription whose key is looked up in EnumStrings to get its display text.
 */
using System;

using MelnoLia.SDKPrinters.Enums;
using PrintManager.HelperClasses;

namespace PrintManager.Model
{
    public enum FormatType
    {
        [LocalizedDescription("FormatTypeStandard", NameResourceType = typeof(EnumStrings))]
        Standard = 0,

        [LocalizedDescription("FormatTypePanoramaCitizenCX02", NameResourceType = typeof(EnumStrings))]
        PanoramaCitizenCX02 = 1,

        [LocalizedDescription("FormatTypeDynamic", NameResourceType = typeof(EnumStrings))]
        Dynamic = 2,

        [LocalizedDescription("FormatTypeVirtualFile", NameResourceType = typeof(EnumStrings))]
        VirtualFile = 3,

        [LocalizedDescription("FormatTypeIndex", NameResourceType = typeof(EnumStrings))]
        Index = 4,

        /// <summary>
        /// VirtualIndex reuses the FormatTypeIndex key, so it shows the same text as Index while
        /// keeping its own value, 5.
        /// </summary>
        [LocalizedDescription("FormatTypeIndex", NameResourceType = typeof(EnumStrings))]
        VirtualIndex = 5,

    }

}
