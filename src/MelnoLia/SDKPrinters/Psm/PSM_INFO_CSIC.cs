/*
 * CSIC info laid out sequentially: a 128-char ink name, int nRemain, a PSM_INFO_DATE begin date, a
 * 16-char code, the CSIC type and 32 reserved bytes.
 */
using System.Runtime.InteropServices;

namespace MelnoLia.SDKPrinters.Psm;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct PSM_INFO_CSIC
{
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
    public string szInkName;

    public int nRemain;

    public PSM_INFO_DATE stBeginDate;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string szTCode;

    public PSM_CSIC_TYPE eCSICType;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public byte[] Reserve;
}
