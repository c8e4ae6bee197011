/*
 * Raw printer status codes 0 to 6, plus 100 for firmware update; they are not bits.
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_STATUS
{
    PSM_STATUS_STANDBY = 0,
    PSM_STATUS_PRINTING = 1,
    PSM_STATUS_ERROR = 2,
    PSM_STATUS_OPERATING = 3,
    PSM_STATUS_SLEEP = 4,
    PSM_STATUS_OFFLINE = 5,
    PSM_STATUS_BUSY = 6,
    PSM_STATUS_FIRMUPDATE = 100,
}
