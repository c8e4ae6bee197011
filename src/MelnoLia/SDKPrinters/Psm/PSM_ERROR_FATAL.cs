/*
 * Fatal error history record with a uint size, a ushort code and a long date.
 */
namespace MelnoLia.SDKPrinters.Psm;

internal struct PSM_ERROR_FATAL
{
    public uint StructureSize;

    public ushort ErrorCode;

    public long ErrorDate;
}
