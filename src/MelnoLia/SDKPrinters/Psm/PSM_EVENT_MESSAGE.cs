/*
 * Event message laid out sequentially with Unicode text: an 8-char ID, three 561-char message
 * fields, an int button count and four 24-char button fields.
 */
using System.Runtime.InteropServices;

namespace MelnoLia.SDKPrinters.Psm;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct PSM_EVENT_MESSAGE
{
    public uint StructureSize;

    /// <summary>
    /// Every ByValTStr field is a fixed-size char buffer inside the struct, so a longer string is
    /// cut to fit and the struct size never depends on the text.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
    public string szErrorID;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 561)]
    public string szMessage1;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 561)]
    public string szMessage2;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 561)]
    public string szMessage3;

    public int nButtonCount;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
    public string szButton1;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
    public string szButton2;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
    public string szButton3;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
    public string szButton4;
}
