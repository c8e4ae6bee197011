/*
 * Lets PSM monitoring push the printer status and state, and the free buffer space.
 */
using MelnoLia.SDKPrinters.Enums;

namespace MelnoLia.SDKPrinters.Psm;

internal interface IPsmMonitorHost
{
    void SetPrinterStatus(PrinterStatus status, PrinterState state);
    void SetSpaceInBuffer(int space);
}
