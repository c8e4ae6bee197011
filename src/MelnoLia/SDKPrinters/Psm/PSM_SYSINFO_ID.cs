/*
 * Selects a system info item: LOG (0) or LCID (1).
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_SYSINFO_ID
{
    PSM_SYSINFO_ID_LOG = 0,
    PSM_SYSINFO_ID_LCID = 1,
}
