/*
 * Target of a state change; printer status (0) is its only member.
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_STATE_CHANGE_OBJECT
{
    PSM_STATE_CHANGE_OBJECT_PRINTER_STATUS = 0,
}
