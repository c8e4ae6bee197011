/*
 * Printer statuses shown in the UI: seven GS codes numbered 0 to 6, each named through a localized
 * description key in the PrinterStatus resources, plus plain names that share those same values.
 */
namespace MelnoLia.SDKPrinters.Enums;

public enum PrinterStatus
{
    [LocalizedDescription("GS100_Unknown", NameResourceType = typeof(LocRes.PrinterStatus))]
    GS100_Unknown = 0,
    [LocalizedDescription("GS101_Offline", NameResourceType = typeof(LocRes.PrinterStatus))]
    GS101_Offline = 1,
    [LocalizedDescription("GS102_Idle", NameResourceType = typeof(LocRes.PrinterStatus))]
    GS102_Idle = 2,
    [LocalizedDescription("GS103_Printing", NameResourceType = typeof(LocRes.PrinterStatus))]
    GS103_Printing = 3,
    [LocalizedDescription("GS104_Busy", NameResourceType = typeof(LocRes.PrinterStatus))]
    GS104_Busy = 4,
    [LocalizedDescription("GS105_Error", NameResourceType = typeof(LocRes.PrinterStatus))]
    GS105_Error = 5,
    [LocalizedDescription("GS106_Warning", NameResourceType = typeof(LocRes.PrinterStatus))]
    GS106_Warning = 6,

    // Names of the earlier status list; each stands for the GS code of the same value.
    None = GS100_Unknown,
    Unknown = GS100_Unknown,
    Offline = GS101_Offline,
    Idle = GS102_Idle,
    Ready = GS102_Idle,
    Printing = GS103_Printing,
    Busy = GS104_Busy,
    Cooling = GS104_Busy,
    Error = GS105_Error,
    /// <summary>
    /// Empty, DoorOpen, Jammed and Fatal all equal GS105_Error, so after a cast or parse they
    /// cannot be told apart, and ToString on a shared value may return any of its names.
    /// </summary>
    Empty = GS105_Error,
    DoorOpen = GS105_Error,
    Jammed = GS105_Error,
    Fatal = GS105_Error,
    Warning = GS106_Warning,
    Paused = GS106_Warning
}
