/*
 * Three-way flag: no (0), yes (1) or notify only (2), not bits.
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_FLAG
{
    PSM_FLAG_NO = 0,
    PSM_FLAG_YES = 1,
    PSM_FLAG_NOTIFY_ONLY = 2,
}
