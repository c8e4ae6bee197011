/*
 * The values are single bits, so they can be combined with OR.
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_FUNCTION_FLAG
{
    PSM_FUNCTION_NOTIFY_PCREBOOT = 1,
    PSM_FUNCTION_ORGANIZE_PRINTER = 2,
    PSM_FUNCTION_PRINT_MANAGER = 4,
}
