/*
 * Event record laid out sequentially: a printer handle, event and fatal codes, an event time, two
 * PSM_FLAG fields, eight int parameters and 32 reserved bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace MelnoLia.SDKPrinters.Psm;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct PSM_EVENTINFO
{
    public IntPtr PrinterHandle;

    public int EventCode;

    public int FatalErrorCode;

    public long EventTime;

    public PSM_FLAG IsEventOccurred;

    public PSM_FLAG IsResetRequired;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public int[] EventParameter;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public byte[] Reserve;
}
