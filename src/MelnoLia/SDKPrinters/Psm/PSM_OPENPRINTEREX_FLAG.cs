/*
 * Option codes for opening a printer; all values except 3 are single bits.
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_OPENPRINTEREX_FLAG
{
    PSMSDK_FLAG_NO_STM_OFF = 1,
    PSMSDK_FLAG_CHECK_NON_GENUINE = 2,
    PSM_OPENPRINTEREX_EPSON_APP = 3,
    PSM_OPENPRINTEREX_PRINT_MANAGER = 4,
    PSM_OPENPRINTEREX_AUTORESET_DISCONNECT = 8,
    PSM_OPENPRINTEREX_NO_GET_PRINTER_DATA = 16,
}
