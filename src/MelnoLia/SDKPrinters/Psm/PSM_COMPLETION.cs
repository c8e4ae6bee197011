/*
 * Two-valued completion result: NG is 0 and OK is 1.
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_COMPLETION
{
    PSM_COMPLETION_NG = 0,
    PSM_COMPLETION_OK = 1,
}
