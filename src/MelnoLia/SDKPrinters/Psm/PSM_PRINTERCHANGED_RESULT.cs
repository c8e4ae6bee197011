/*
 * Outcome of a printer change: success (0), failed (1) or PC reboot (2).
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_PRINTERCHANGED_RESULT
{
    PSM_PRINTERCHANGED_COMPLETE_RESULT_SUCCESS = 0,
    PSM_PRINTERCHANGED_COMPLETE_RESULT_FAILED = 1,
    PSM_PRINTERCHANGED_COMPLETE_RESULT_PCREBOOT = 2,
}
