/*
 * Printer change record laid out sequentially: the printer name, serial number and new name in
 * Unicode buffers of 256, 32 and 256 chars.
 */
using System.Runtime.InteropServices;

namespace MelnoLia.SDKPrinters.Psm;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct PSM_PRINTERCHANGEDINFO_PRINTER
{
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string szPrinterName;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string szPrinterSerialNo;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string szPrinterRename;
}
