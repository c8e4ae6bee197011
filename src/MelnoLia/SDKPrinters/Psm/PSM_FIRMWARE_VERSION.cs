/*
 * Result of a firmware comparison: same, older or newer, or -1 when unknown.
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_FIRMWARE_VERSION
{
    PSM_FIRMWARE_VERSION_UNKNOWN = -1,
    PSM_FIRMWARE_VERSION_SAME = 0,
    PSM_FIRMWARE_VERSION_OLD = 1,
    PSM_FIRMWARE_VERSION_NEW = 2,
}
