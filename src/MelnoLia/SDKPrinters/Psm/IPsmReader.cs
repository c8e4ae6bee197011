using System;
using System.Collections.Generic;

namespace MelnoLia.SDKPrinters.Psm;

/// <summary>
/// Read-side abstraction over the PSM SDK.
/// </summary>
internal interface IPsmReader : IDisposable
{
    /// <summary>True while a printer connection is open and readable.</summary>
    bool IsOpen { get; }

    /// <summary>Opens a printer connection; returns the raw PSM status code.</summary>
    int Open();

    /// <summary>Reads the current printer status; returns the raw PSMERROR code.</summary>
    int ReadStatus(out int status);

    /// <summary>Reads one piece of printer information (paper, ink, firmware, ...).</summary>
    int ReadInfo<T>(PSM_INFO_ID id, out T value) where T : struct;

    /// <summary>Reads the printer's paper sources (roll, cassette, ...).</summary>
    int ReadPaperSources(out List<PsmPaperSource> sources);

    /// <summary>Logs a PSM event message.</summary>
    void LogEventMessage(PsmActiveEvent activeEvent);

    /// <summary>
    /// Hands over the asynchronous state gathered since the last call.
    /// </summary>
    List<PsmActiveEvent> TakeCallbackState(out int? lastCallbackStatus, out bool changed);
}
