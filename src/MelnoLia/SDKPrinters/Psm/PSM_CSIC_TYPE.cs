/*
 * Classifies a CSIC as unknown (0), spurious (1) or genuine (2).
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_CSIC_TYPE
{
    PSM_CSIC_UNKNOWN = 0,
    PSM_CSIC_SPURIOUS = 1,
    PSM_CSIC_GENUINE = 2,
}
