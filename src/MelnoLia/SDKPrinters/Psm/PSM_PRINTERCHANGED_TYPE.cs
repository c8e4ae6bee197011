/*
 * Kind of completed printer change: register, unregister, rename or replace, numbered 0 to 3.
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_PRINTERCHANGED_TYPE
{
    PSM_PRINTERCHANGED_COMPLETE_REGISTER = 0,
    PSM_PRINTERCHANGED_COMPLETE_UNREGISTER = 1,
    PSM_PRINTERCHANGED_COMPLETE_RENAME = 2,
    PSM_PRINTERCHANGED_COMPLETE_REPLACE = 3,
}
