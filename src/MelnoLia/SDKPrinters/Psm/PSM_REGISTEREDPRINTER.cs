/*
 * Registered printer entry laid out sequentially: a 256-char name, then 32-char model, serial and
 * USB ID fields, then 32 reserved bytes. Because the strings sit inline, the struct has a fixed
 * size.
 */
using System.Runtime.InteropServices;

namespace MelnoLia.SDKPrinters.Psm;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct PSM_REGISTEREDPRINTER
{
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string szPrinterName;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string szModelName;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string szSerialNo;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string szUSBID;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public byte[] Reserve;
}
