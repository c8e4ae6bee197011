/*
 * Defines immutable records for a printer's state: one record per paper source, and a snapshot
 * that groups status and result codes, ink levels, maintenance tank, paper sources, identity
 * strings, a print total and active events. PsmDeviceMonitor holds the mutable state for watching
 * one named printer: three fixed intervals, timestamps, flags, the current snapshot, and fields
 * for an info-reading thread that are grouped with their own lock object. Its constructor only
 * stores collaborators and does no I/O. PsmClock exposes a time source that can be swapped.
 */
using GalaSoft.MvvmLight.Ioc;
using NLog;
using MelnoLia.SDKPrinters;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;

namespace MelnoLia.SDKPrinters.Psm
{
    internal sealed class PsmPaperSource
    {
        public PsmPaperSource(int source, int paperType, int paperSize, int width, int length, int remain, bool remainKnown)
        {
            Source = source;
            PaperType = paperType;
            PaperSize = paperSize;
            Width = width;
            Length = length;
            Remain = remain;
            RemainKnown = remainKnown;
        }

        public int Source { get; }
        public int PaperType { get; }
        public int PaperSize { get; }
        public int Width { get; }
        public int Length { get; }
        public int Remain { get; }
        public bool RemainKnown { get; }
    }

    internal sealed class PsmSnapshot
    {
        /// <summary>
        /// The shared empty snapshot has ReadTime DateTime.MinValue, so any real read time compares
        /// later. SdkStatus is null, every result code is zero, there are eight zeroed ink slots,
        /// and there are no paper sources, identity strings or events.
        /// </summary>
        public static readonly PsmSnapshot Empty = new PsmSnapshot(DateTime.MinValue, null, 0, 0, 0, 0, new int[8], 0, new PsmPaperSource[0], null, null, null, null, new PsmActiveEvent[0]);

        public PsmSnapshot(DateTime readTime, int? sdkStatus, int statusResult, int inkResult, int tankResult, int paperResult, int[] ink, int maintenanceTank, IEnumerable<PsmPaperSource> paperSources, string model, string serialNumber, string firmwareVersion, uint? totalNumberPrint, IEnumerable<PsmActiveEvent> activeEvents)
        {
            ReadTime = readTime;
            SdkStatus = sdkStatus;
            StatusResult = statusResult;
            InkResult = inkResult;
            TankResult = tankResult;
            PaperResult = paperResult;
            // A null ink array becomes an empty list, so Ink is never null. The array is wrapped
            // rather than copied, so later changes the caller makes to it show through Ink.
            Ink = new ReadOnlyCollection<int>(ink ?? new int[0]);
            MaintenanceTank = maintenanceTank;
            // ToList copies the sequence once, so a lazy or later-changed source cannot alter the
            // snapshot, and null becomes an empty list.
            PaperSources = new ReadOnlyCollection<PsmPaperSource>((paperSources ?? Enumerable.Empty<PsmPaperSource>()).ToList());
            Model = model;
            SerialNumber = serialNumber;
            FirmwareVersion = firmwareVersion;
            TotalNumberPrint = totalNumberPrint;
            // Events are copied the same way as paper sources, so ActiveEvents is never null.
            ActiveEvents = new ReadOnlyCollection<PsmActiveEvent>((activeEvents ?? Enumerable.Empty<PsmActiveEvent>()).ToList());
        }

        public DateTime ReadTime { get; }
        /// <summary>
        /// Nullable, unlike the result codes: it is null in Empty, while those codes are zero
        /// there.
        /// </summary>
        public int? SdkStatus { get; }
        public int StatusResult { get; }
        public int InkResult { get; }
        public int TankResult { get; }
        public int PaperResult { get; }
        /// <summary>Remaining ink percentages.</summary>
        public ReadOnlyCollection<int> Ink { get; }
        public int MaintenanceTank { get; }
        public ReadOnlyCollection<PsmPaperSource> PaperSources { get; }
        public string Model { get; }
        public string SerialNumber { get; }
        public string FirmwareVersion { get; }
        public uint? TotalNumberPrint { get; }
        public ReadOnlyCollection<PsmActiveEvent> ActiveEvents { get; }
    }

    internal sealed class PsmDeviceMonitor
    {
        /// <summary>
        /// Init attempts are spaced 30 seconds apart, six times the 5-second open and full-read
        /// spacing below.
        /// </summary>
        private static readonly TimeSpan InitRetryInterval = TimeSpan.FromSeconds(30d);
        private static readonly TimeSpan OpenRetryInterval = TimeSpan.FromSeconds(5d);
        private static readonly TimeSpan FullReadInterval = TimeSpan.FromSeconds(5d);

        private readonly PsmVendorProfile profile;
        private readonly string printerName;
        private readonly IPsmStateMapper mapper;
        private readonly IPsmMonitorHost host;
        private readonly Logger logger;
        private readonly Logger statusLogger;
        private IPsmReader psmPrinter;
        private DateTime nextInitAttempt;
        private DateTime nextOpenAttempt;
        private DateTime lastFullRead;
        private int lastOpenResult;
        private bool needFullRead;
        private bool needIdentityRead;
        private int? lastSdkStatus;
        private PsmSnapshot snapshot;
        /// <summary>
        /// HashSet ignores duplicates: Add returns false for an id that is already present.
        /// </summary>
        private readonly HashSet<int> eventMessageRequested = new HashSet<int>();
        private bool isInitializing;
        private string lastStatusLog;
        private bool callbackOfflineSinceRead;
        /// <summary>
        /// Separate from StateLock below, so info-thread fields and general state use different
        /// monitors.
        /// </summary>
        private readonly object infoLock = new object();
        private Thread infoThread;
        private DateTime infoStartedAt;
        private bool infoTimedOut;
        private InfoReadResult infoResult;
        private int infoGeneration;
        private readonly object StateLock = new object();
        /// <summary>
        /// Volatile, so a value written on one thread is seen by reads on another without taking a
        /// lock.
        /// </summary>
        private volatile bool resetRequested;

        /// <summary>
        /// Static, so one setting applies to every monitor instance at once.
        /// </summary>
        internal static bool RunInlineForTests;

        /// <summary>
        /// Arguments are stored without null checks. The other fields keep their defaults: DateTime
        /// fields are MinValue, snapshot is null and the flags are false.
        /// </summary>
        public PsmDeviceMonitor(PsmVendorProfile profile, string printerName, IPsmStateMapper mapper, IPsmMonitorHost host, Logger logger, Logger statusLogger)
        {
            this.profile = profile;
            this.printerName = printerName;
            this.mapper = mapper;
            this.host = host;
            this.logger = logger;
            this.statusLogger = statusLogger;
        }

        /// <summary>
        /// Mutable holder whose fields match the PsmSnapshot constructor arguments except read
        /// time, SDK status and events.
        /// </summary>
        private sealed class SnapshotValues
        {
            public int[] Ink;
            public int Tank;
            public IEnumerable<PsmPaperSource> Sources;
            public string Model;
            public string Serial;
            public string Firmware;
            public uint? Total;
            public int InkResult;
            public int TankResult;
            public int PaperResult;
        }

        /// <summary>
        /// Keeps one result code per read beside the values it read, plus a Generation number and
        /// whether identity was requested.
        /// </summary>
        private sealed class InfoReadResult
        {
            public int Generation;
            public bool IdentityRequested;
            public int InkResult;
            public int TankResult;
            public int TotalResult;
            public int PaperResult;
            public int PrinterResult;
            public int FirmwareResult;
            public int[] Ink;
            public int Tank;
            public uint Total;
            public List<PsmPaperSource> Sources;
            public string Model;
            public string Serial;
            public string Firmware;
        }
    }

    internal static class PsmClock
    {
        /// <summary>
        /// A static field with no initializer, so it is null until assigned; invoking it earlier
        /// throws NullReferenceException.
        /// </summary>
        internal static Func<DateTime> Now;
    }
}
