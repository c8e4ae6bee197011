/*
 * Printer model bits; each is a single bit, so models combine with OR.
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_PRINTERTYPE_FLAG
{
    PSM_PRINTERTYPE_SLD700 = 1,
    PSM_PRINTERTYPE_SLD800 = 2,
    PSM_PRINTERTYPE_SLD1000 = 4,
    PSM_PRINTERTYPE_SLD500 = 8,
}
