/*
 * Provides an abstract Printer base that also implements IFileMediaCatalog and IPsmMonitorHost.
 * Its constructor keeps the vendor profile and the built-in media list, then creates a
 * PsmDeviceMonitor that gets this printer as its host, so the monitor reports status and buffer
 * space back through the explicit IPsmMonitorHost methods. It keeps device details such as serial
 * number, firmware version and life counter in fields behind the Printer overrides. A media
 * catalog file path can be recorded through LoadSupportedMediasFromFile.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using NLog;
using MelnoLia.SDKPrinters.Enums;
using MelnoLia.SDKPrinters.Fuji;

namespace MelnoLia.SDKPrinters.Psm
{
    public abstract class PsmSdkPrinter : Printer, IFileMediaCatalog, IPsmMonitorHost
    {
        #region Fields

        private readonly PsmVendorProfile profile;
        /// <summary>
        /// Built once per printer in the constructor and never reassigned, because the field is
        /// readonly.
        /// </summary>
        private readonly FujiDX400Media emptyMedia;
        /// <summary>
        /// Holds at most one string per PaperSourceKind, since a dictionary key can appear only
        /// once. Writing an existing kind again replaces its entry.
        /// </summary>
        private readonly Dictionary<PaperSourceKind, string> reportedUnrecognized = new Dictionary<PaperSourceKind, string>();
        private string lastPaperSourcesLog;

        /// <summary>
        /// Volatile, so a write from one thread is seen by reads on other threads without a lock.
        /// </summary>
        private volatile bool sdkStateResetRequested;

        /// <summary>
        /// Volatile and not readonly: the array reference can be swapped and readers on other
        /// threads see the new reference. This covers only the reference, not writes to elements
        /// inside the array.
        /// </summary>
        private volatile PrinterMedia[] supportedMedias;
        /// <summary>
        /// Fixed at construction from the array passed in, even though supportedMedias itself may
        /// later be reassigned.
        /// </summary>
        private readonly int builtInMediaCount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly NLog.Logger logger;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly PsmDeviceMonitor monitor;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler<UnrecognizedMediaEventArgs> unrecognizedMediaDetected;

        private string serialNumber;
        private string firmwareVersion;
        /// <summary>
        /// Nullable, so null stands for "no counter value" rather than zero.
        /// </summary>
        private int? lifeCounter;

        #endregion

        /// <summary>
        /// Declared private protected, so only derived classes in the same assembly can call it.
        /// </summary>
        private protected PsmSdkPrinter(string printerName, PsmVendorProfile profile, IPsmStateMapper mapper, PrinterMedia[] builtInMedias)
            : base(printerName)
        {
            this.profile = profile;
            // Must run before the monitor is created on the last line, because that line passes
            // this field along. Until this line the readonly field is still null, so moving it
            // later would hand the monitor a null logger.
            logger = Logger;
            emptyMedia = new FujiDX400Media();
            supportedMedias = builtInMedias;
            // Null-safe count of the built-in medias: an array of 3 gives 3, and null gives 0.
            // With null, supportedMedias also starts as null.
            builtInMediaCount = builtInMedias?.Length ?? 0;
            // GetType() returns the concrete subclass, so a subclass named A.B.Foo gets a status
            // logger named "A.B.Foo.Status" next to the main logger. `this` is handed over before
            // the derived constructor's body has run.
            monitor = new PsmDeviceMonitor(profile, printerName, mapper, this, logger, LogManager.GetLogger(GetType().FullName + ".Status"));
        }

        #region Protected members

        protected NLog.Logger StatusLogger
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        #endregion

        #region Internal members

        internal PsmDeviceMonitor Sdk
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        #endregion

        #region Events

        public event EventHandler<UnrecognizedMediaEventArgs> UnrecognizedMediaDetected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
            }
        }

        #endregion

        #region Protected methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CloseSdkLeftFromSdkMode()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SdkRefresh()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaiseUnrecognizedMedia(IEnumerable<UnrecognizedMediaEventArgs> reports)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected async void GenericRefresh()
        {
        }

        #endregion

        #region Printer override

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnWorkModeChanged(PrinterWorkMode oldMode, PrinterWorkMode newMode)
        {
        }

        protected override int StopJoinTimeoutMs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        protected override bool AbortRefreshThreadOnStopTimeout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void StopAutoRefresh()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsPlaceForNextPhoto()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsPlaceForNextPhoto(bool sheet)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetSpaceInBuffer(bool sheet)
        {
            return 0;
        }

        #endregion

        #region SDK snapshot handling

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<UnrecognizedMediaEventArgs> ApplySdkSnapshot(PsmSnapshot data)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<UnrecognizedMediaEventArgs> DetectUnrecognizedMedia(PrinterMedia[] catalog, IEnumerable<PsmPaperSource> sources)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LogPaperSources(IEnumerable<PsmPaperSource> sources)
        {
        }

        /// <summary>
        /// Implemented explicitly, so it can only be reached through an IPsmMonitorHost reference,
        /// like the one given to PsmDeviceMonitor in the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IPsmMonitorHost.SetPrinterStatus(PrinterStatus status, PrinterState state)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IPsmMonitorHost.SetSpaceInBuffer(int space)
        {
        }

        #endregion

        #region PrinterMedias / media catalog

        public override PrinterMedia[] SupportedMedias
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Stores filePath in CatalogPath. Because CatalogPath has a private setter, this is the
        /// only shown way for outside code to change it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadSupportedMediasFromFile(string filePath)
        {
            CatalogPath = filePath;
        }

        /// <summary>
        /// Auto-property that stays null until LoadSupportedMediasFromFile is called.
        /// </summary>
        public string CatalogPath { get; private set; }

        #endregion

        #region Overrides of Printer

        public override bool HasLocalData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        public override bool HasSerialNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The setter is protected, so only this class and its subclasses can change the value. The
        /// serialNumber field sits behind it.
        /// </summary>
        public override string SerialNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
            }
        }

        public override bool HasFirmwareVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        public override string FirmwareVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
            }
        }

        public override bool HasLifeCounter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        public override int? LifeCounter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
            }
        }

        #endregion

        #region External inventory info

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool MatchesPmPrinter(WmiPrinterInfo p)
        {
            return true;
        }

        #endregion
    }
}
