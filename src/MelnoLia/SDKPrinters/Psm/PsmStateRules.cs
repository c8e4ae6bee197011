/*
 * Static helpers over SDK status codes, active events and numeric readings, shared by any caller.
 * Each one returns a fixed result whatever its arguments are.
 */
using System.Collections.Generic;
using MelnoLia.SDKPrinters.Enums;

namespace MelnoLia.SDKPrinters.Psm
{
    internal static class PsmStateRules
    {
        /// <summary>
        /// Returns true for every combination of statuses and flag, nulls included.
        /// </summary>
        public static bool IsInitialization(int? previousStatus, int? newStatus, bool wasInitializing)
        {
            return true;
        }

        public static void MapInitialization(out PrinterStatus status, out PrinterState state)
        {
            status = default(PrinterStatus);
            state = default(PrinterState);
        }

        public static void MapStatus(PsmEventModel model, int? sdkStatus, IEnumerable<PsmActiveEvent> activeEvents, bool isInitializing, out PrinterStatus status, out PrinterState state)
        {
            status = default(PrinterStatus);
            state = default(PrinterState);
        }

        /// <summary>
        /// Returns null for any model and event set, so callers must handle a null event.
        /// </summary>
        public static PsmActiveEvent SelectDominantEvent(PsmEventModel model, IEnumerable<PsmActiveEvent> activeEvents)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any two lists, including empty or null ones. MergeValue likewise
        /// returns 0 for any pair of values.
        /// </summary>
        public static int[] MergeInk(IList<int> previous, IList<int> read)
        {
            return null;
        }

        public static int MergeValue(int previous, int read)
        {
            return default(int);
        }
    }
}
