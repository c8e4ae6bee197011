using System;
using System.Runtime.InteropServices;

namespace MelnoLia.SDKPrinters.Psm;

/// <summary>
/// Payload of the SDK's printer-changed callback: the library that raised it, the window to
/// notify, the printer handle and what changed.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct PSM_PRINTERCHANGEDINFO
{
    [MarshalAs(UnmanagedType.LPWStr)]
    public string LibraryPath;

    public IntPtr NotifyWindow;

    public long PrinterHandle;

    public long ChangeKind;
}

/// <summary>
/// Callback the SDK calls when a printer is added, removed or renamed (PSM_SDKINSTANCEINFO).
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.StdCall)]
internal delegate void PSM_NOTIFY_PRINTERCHANGED(ref PSM_PRINTERCHANGEDINFO info);
