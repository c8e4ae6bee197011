/*
 * Initialization options stored as ushort; STANDARD is 0 and the others are single bits.
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_INITIALIZE_FLAG : ushort
{
    PSM_INIT_STANDARD = 0,
    PSM_INIT_STATUSMONITOR_OFF = 1,
    PSM_INIT_PREPAREPRINT_NOZZLECHECK_OFF = 2,
    PSM_INIT_PREPAREPRINT_NOZZLECHECK_ON = 4,
    PSM_INIT_NO_FIRMWARE_UPDATE = 128,
}
