using System.Runtime.InteropServices;

namespace MelnoLia.SDKPrinters.Psm;

/// <summary>
/// A calendar date as the PSM SDK reports it (PSM_INFO_CSIC.stBeginDate).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct PSM_INFO_DATE
{
    public int nYear;

    public int nMonth;

    public int nDay;
}
