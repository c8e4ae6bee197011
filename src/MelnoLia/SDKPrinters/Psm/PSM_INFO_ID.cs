/*
 * Selects which piece of printer information a read returns; the values have gaps (4 to 7, 7 to
 * 107), so they are codes, not indexes.
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_INFO_ID
{
    PSM_INFO_ID_PRINTER = 0,
    PSM_INFO_ID_FIRMWAREVERSION = 1,
    PSM_INFO_ID_PAPER = 2,
    PSM_INFO_ID_INKCARTRIDGE = 3,
    PSM_INFO_ID_MAINTENANCETANK = 4,
    PSM_INFO_ID_TOTALNUMBERPRINT = 7,
    PSM_INFO_ID_CSIC = 107,
    PSM_INFO_ID_ERROR_HISTORY_NORMAL = 1000,
    PSM_INFO_ID_ERROR_HISTORY_FATAL = 1001,
    PSM_INFO_ID_PAPERSOURCE = 1010,
}
