/*
 * Normal error history record laid out sequentially, with Unicode strings held in fixed inline
 * buffers of 8 and 561 chars between the numeric fields.
 */
using System.Runtime.InteropServices;

namespace MelnoLia.SDKPrinters.Psm;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct PSM_ERROR_NORMAL
{
    public uint StructureSize;

    /// <summary>
    /// ByValTStr keeps room for a terminating null, so at most 7 chars of the code fit here.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
    public string SysErrorCode;

    public ushort ErrorCode;

    public long ErrorDate;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 561)]
    public string Message;
}
