/*
 * Paper source codes given as hex: roll, ASF or manual feed; the values are not contiguous.
 */
namespace MelnoLia.SDKPrinters.Psm;

internal enum PSM_PAPERSOURCE_TYPE
{
    PSM_PAPERSOURCE_ROLL = 0x021D,
    PSM_PAPERSOURCE_ASF = 0x0102,
    PSM_PAPERSOURCE_MANUAL = 0x0111,
}
