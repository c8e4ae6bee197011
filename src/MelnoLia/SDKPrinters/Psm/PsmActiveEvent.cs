/*
 * Holds one active printer event: a code, the time it occurred, whether a reset is required, one
 * parameter and a raw event record. These are exposed through read-only properties and an internal
 * Raw that can be set. Every getter returns a fixed value, whatever the constructor receives.
 */
using System;
using System.Diagnostics;

namespace MelnoLia.SDKPrinters.Psm
{
    internal sealed class PsmActiveEvent
    {
        /// <summary>
        /// Each field is hidden from debugger variable windows, so a debugger shows the properties
        /// instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int eventCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DateTime occurredAt;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isResetRequired;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int parameter0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PSM_EVENTINFO raw;

        public PsmActiveEvent(int eventCode, DateTime occurredAt, bool isResetRequired, int parameter0)
        {
        }

        public int EventCode
        {
            get
            {
                return default(int);
            }
        }

        public DateTime OccurredAt
        {
            get
            {
                return default(DateTime);
            }
        }

        /// <summary>
        /// Always true, so any caller that filters on this flag treats every event as needing a
        /// reset.
        /// </summary>
        public bool IsResetRequired
        {
            get
            {
                return true;
            }
        }

        public int Parameter0
        {
            get
            {
                return default(int);
            }
        }

        internal PSM_EVENTINFO Raw
        {
            get
            {
                return default(PSM_EVENTINFO);
            }
            set
            {
            }
        }

        /// <summary>
        /// Returns null, so concatenating or interpolating an event into a string adds nothing for
        /// it.
        /// </summary>
        public override string ToString()
        {
            return null;
        }
    }
}
