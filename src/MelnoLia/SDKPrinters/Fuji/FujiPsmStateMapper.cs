/*
 * Supplies the Dx400 event model and a status mapping through one shared, stateless instance.
 */
using System.Collections.Generic;
using MelnoLia.SDKPrinters.Enums;
using MelnoLia.SDKPrinters.Psm;

namespace MelnoLia.SDKPrinters.Fuji
{
    internal sealed class FujiPsmStateMapper : IPsmStateMapper
    {
        public static readonly FujiPsmStateMapper Instance = new FujiPsmStateMapper();

        public PsmEventModel EventModel
        {
            get
            {
                return PsmEventModel.Dx400;
            }
        }

        /// <summary>
        /// Ignores all four inputs, a null sdkStatus included, and writes the default value of each
        /// enum to both out parameters.
        /// </summary>
        public void MapStatus(int? sdkStatus, IEnumerable<PsmActiveEvent> activeEvents, bool isInitializing, out PrinterStatus status, out PrinterState state)
        {
            status = default(PrinterStatus);
            state = default(PrinterState);
        }
    }
}
