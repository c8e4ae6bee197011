using System.Collections.Generic;
using MelnoLia.SDKPrinters.Enums;

namespace MelnoLia.SDKPrinters.Psm;

/// <summary>
/// Maps raw PSM results (printer status, active events) to the UI
/// (<see cref="PrinterStatus"/>, <see cref="PrinterState"/>) for one printer family.
/// </summary>
internal interface IPsmStateMapper
{
    /// <summary>Printer family this mapper handles.</summary>
    PsmEventModel EventModel { get; }

    /// <summary>
    /// Resolves what the UI must show from the SDK status <paramref name="sdkStatus"/>,
    /// the <paramref name="activeEvents"/> and whether the monitor <paramref name="isInitializing"/>.
    /// </summary>
    void MapStatus(int? sdkStatus, IEnumerable<PsmActiveEvent> activeEvents,
        bool isInitializing, out PrinterStatus status, out PrinterState state);
}
