/*
 * SDK instance settings laid out sequentially: a 16-char version, a PSM_NOTIFY_PRINTERCHANGED
 * field, the FunctionBit and TargetPrintersBit uint masks, and 28 reserved bytes.
 */
using System.Runtime.InteropServices;

namespace MelnoLia.SDKPrinters.Psm;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct PSM_SDKINSTANCEINFO
{
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string SDKVersion;

    public PSM_NOTIFY_PRINTERCHANGED pNotifyPrinterChanged;

    public uint FunctionBit;

    public uint TargetPrintersBit;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
    public byte[] Reserve;
}
