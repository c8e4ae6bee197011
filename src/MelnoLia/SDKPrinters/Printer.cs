/*
 * Abstract base for a printer that exposes status, state, media, buffer space and work mode as
 * properties, and keeps them current by running the subclass's Refresh on a background thread. The
 * constructor starts that thread at once, so every instance begins polling as soon as it is
 * created. StartAutoRefresh and StopAutoRefresh manage the thread through a thread field and a
 * cancellation token source, and AutoRefresh reports whether that thread field is set. Subclasses
 * supply the driver, which determines brand, model and supported work modes, and they fill the
 * protected setters during Refresh.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using NLog;
using NLog.Targets;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.SDKPrinters.Enums;
using MelnoLia.SDKPrinters.Utils;

namespace MelnoLia.SDKPrinters
{
    public abstract class Printer : DependencyObservableObject
    {
        /// <summary>
        /// Named after the runtime type's full name, so each subclass logs under its own name. The
        /// constructor assigns it before starting the refresh thread, which logs through it.
        /// </summary>
        protected Logger Logger;
        
        public string PrinterName { get; set; }
        public string PortName
        {
            get => portName;
            protected internal set => portName = value;
        }

        private PrinterStatus generalStatus;
        private PrinterState printerState;
        private string portName;

        private int refreshCount = 0;
        private PrinterMedia currentMedia;
        private PrinterMedia sheetCurrentMedia;

        /// <summary>
        /// Without a driver, brand and model fall back to Other.
        /// </summary>
        public PrinterBrand PrinterBrand => PrinterDriver?.Brand ?? PrinterBrand.Other;
        public PrinterModel PrinterModel => PrinterDriver?.Model ?? PrinterModel.Other;
        public ConnectionTypes ConnectionType { get; internal set; }
        /// <summary>
        /// Name of the Windows driver the printer was discovered with.
        /// </summary>
        public string DriverName { get; internal set; }
        /// <summary>
        /// True when the last GetAvailablePrinters call created this printer.
        /// </summary>
        public bool IsNewPrinter { get; internal set; }
        public bool IsFilePrinter { get; protected set; }
        public bool IsVirtualPrinter { get; protected set; }
        public bool HasMediaTrigger { get; protected set; }
        public bool EnableMediaTrigger { get; set; }
        public bool BaseOnlyOnCustomMedia { get; protected set; }
        public bool EnableCustomizationDefinedMedia { get; protected set; }
        public bool BaseOnCustomFormats { get; protected set; }
        public bool InitialMediaCountUnsupported { get; set; }

        [DependsOn(nameof(PrinterBrand))]
        public string PrinterBrandText => PrinterBrand.ToString();

        [DependsOn(nameof(PrinterModel))]
        public string PrinterModelText => GetPrinterModelText();
        
        private bool enableSheetFeeder;
        private bool enableSheetMediaTrigger;

        /// <summary>
        /// Both fields are replaced together. A non-null refreshThread marks the loop as running,
        /// and StartAutoRefresh checks it to avoid starting a second thread.
        /// </summary>
        private CancellationTokenSource refreshTokenSource;
        private Thread refreshThread;

        public abstract void Refresh();

        public abstract PrinterDriver PrinterDriver { get; }

        public bool AutoRefresh
        {
            get => refreshThread != null;
            set
            {
                if (value)
                    StartAutoRefresh();
                else
                    StopAutoRefresh();
            }
        }

        /// <summary>
        /// Runs one Refresh before the loop and then one per iteration until cancelled. Every
        /// exception is logged and swallowed, so a single failing poll does not end the thread.
        /// </summary>
        private void RefreshLoop(System.Threading.CancellationToken token)
        {
            // Refresh at startup so local printers that do not run the async loop
            // (e.g. DNavXX on 32-bit Windows) still produce valid state during init.
            try
            {
                Refresh();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"[{PrinterName}] Initial Refresh failed");
            }

            // Cancellation is only checked here, between polls, so a running Refresh or sleep
            // always finishes before the loop ends.
            while (!token.IsCancellationRequested)
            {
                try
                {
                    Refresh();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"[{PrinterName}] Refresh failed in worker thread");
                }

                // The sleep does not watch the token. A stop can therefore wait up to 500 ms plus
                // one Refresh; with the default 2000 ms timeout, a Refresh that takes longer than
                // about 1.5 s leads to the thread being aborted.
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// The thread starts inside the base constructor, so the first Refresh can run before the
        /// derived constructor body has finished. Logger must be assigned before StartAutoRefresh
        /// because the loop logs through it.
        /// </summary>
        protected Printer(string printerName)
        {
            Logger = LogManager.GetLogger(GetType().FullName);
            PrinterName = printerName;
            PrinterStatus = PrinterStatus.None;
            PrinterState = PrinterState.Unknown;
            RefreshCount = 0;

            // When turning on the printer, connect it to the auto-refresh process of all printers
            StartAutoRefresh();
        }

        internal virtual string GetPrinterModelText()
        {
            // Returns the Description attribute text of the model enum value, or an empty string
            // when the value has none.
            return PrinterModel.GetAttribute<System.ComponentModel.DescriptionAttribute>()?.Description ?? "";
        }

        /// <summary>
        /// Discovers the Windows printers and returns their Printer objects, kept in
        /// PrintersManager.Default.
        /// </summary>
        public static Printer[] GetAvailablePrinters()
        {
            return PrintersManager.Default.RefreshPrinters();
        }
                     
        public virtual void StartAutoRefresh()
        {
            // Returns early when a thread already exists, so repeated calls or the AutoRefresh
            // setter do not start duplicate loops.
            if (this.refreshThread != null)
                return;

            refreshTokenSource = new CancellationTokenSource();
            var token = refreshTokenSource.Token;

            // The local shadows the field. The field is assigned before Start so that AutoRefresh
            // already reads true when the loop begins. The GUID makes thread names unique even
            // when two printers share a name.
            Thread refreshThread = null;
            refreshThread = new Thread(() => RefreshLoop(token))
            {
                IsBackground = true,
                Name = $"PrinterRefreshThread-{PrinterName}-{Guid.NewGuid()}"
            };

            this.refreshThread = refreshThread;
            refreshThread.Start();
        }
              
        /// <summary>
        /// Clears both fields before cancelling, so AutoRefresh turns false at once and a later
        /// StartAutoRefresh can create a fresh thread while the old one is still winding down.
        /// Every step is wrapped so that stopping never throws.
        /// </summary>
        public virtual void StopAutoRefresh()
        {
            try
            {
                var thread = refreshThread;
                var ts = refreshTokenSource;

                refreshThread = null;
                refreshTokenSource = null;

                // ask cancellation first
                try { ts?.Cancel(); } catch { /* ignore */ }
                try { ts?.Dispose(); } catch { /* ignore */ }

                // if thread is already finished, nothing to do
                if (thread == null || !thread.IsAlive)
                    return;

                // wait loop with short timeout so UI shouldn't hang forever
                var sw = System.Diagnostics.Stopwatch.StartNew();

                // Joins in 25 ms slices until the thread ends or the timeout passes; with the
                // default 2000 ms, that is up to about 80 joins.
                while (thread.IsAlive && sw.ElapsedMilliseconds < StopJoinTimeoutMs)
                {
                    thread.Join(25);
                }

                // A thread still alive after the timeout is either left running (a logged error)
                // or aborted, depending on the subclass override.
                if (thread.IsAlive)
                {
                    // If subclass instructs to not abort the thread, just log and return
                    if (AbortRefreshThreadOnStopTimeout == false)
                    {
                        try
                        {
                            Logger.Error("Printer refresh thread did not finish and AbortRefreshThreadOnStopTimeout is false, skipping abort");
                        }
                        catch { /* logging must not throw */ }

                        return;
                    }

                    try
                    {
                        Logger.Warn("Aborting stuck printer refresh thread (subclass requested AbortRefreshThreadOnStopTimeout=true)");
                    }
                    catch { /* ignore logging failures */ }

                    thread.Abort();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    Logger.Error(ex, "Error while stopping printer refresh thread, ignored");
                }
                catch { /* ignore logging exceptions */ }
            }
        }
             
        /// <summary>
        /// Subclasses whose Refresh can run long may raise this timeout to avoid reaching the abort
        /// path.
        /// </summary>
        protected virtual int StopJoinTimeoutMs => 2000;

        protected virtual bool AbortRefreshThreadOnStopTimeout => true;

        public static bool IsShuttingDown { get; set; } = false;

        protected virtual string BlockedCallInfo => null;
        
        public virtual bool IsPlaceForNextPhoto()
        {
            return IsPlaceForNextPhoto(false);
        }

        /// <summary>
        /// Example: a sheet buffer of 3 gives true, while 0 or -1 gives false.
        /// </summary>
        public virtual bool IsPlaceForNextPhoto(bool sheet)
        {
            return GetSpaceInBuffer(sheet) > 0;
        }

        /// <summary>
        /// When the first read is zero or less, the same property is read once more; that read can
        /// pick up a value the refresh thread stored in between. The result is returned unclamped,
        /// so callers may see zero or negative values.
        /// </summary>
        public virtual int GetSpaceInBuffer(bool sheet)
        {
            var result = sheet ? SheetSpaceInBuffer : CurrentSpaceInBuffer;

            if (result > 0)
                return result;

            result = sheet ? SheetSpaceInBuffer : CurrentSpaceInBuffer;

            return result;
        }

        public override string ToString()
        {
            // Joins name, port, status, state and their texts with " - "; a null port shows as
            // empty.
            return PrinterName + " - " + PortName + " - " + PrinterStatus + " - " + PrinterState + " - " + PrinterStatusText + " - " + PrinterStateText;
        }

        public virtual bool HasSerialNumber { get; protected set; }
        public virtual string SerialNumber { get; protected set; }

        public virtual bool HasFirmwareVersion { get; protected set; }
        public virtual string FirmwareVersion { get; protected set; }

        /// <summary>
        /// Life counter and local data default to supported, unlike serial number and firmware
        /// version, which default to false.
        /// </summary>
        public virtual bool HasLifeCounter { get; protected set; } = true;
        public virtual int? LifeCounter { get; protected set; }

        public virtual bool HasLocalData { get; protected set; } = true;
        public string CachedFirmwareVersion { get; set; }

        public string CachedSerialNumber { get; set; }
        public int? CachedLifeCounter { get; set; }

        /// <summary>
        /// Never null: with no driver, or a driver that lists no modes, this is the one-entry list
        /// holding default(PrinterWorkMode).
        /// </summary>
        public IReadOnlyList<PrinterWorkMode> SupportedWorkModes => PrinterDriver?.SupportedWorkModes ?? DefaultSupportedWorkModes;
        /// <summary>
        /// The driver's default where the driver lists its modes; otherwise the first of the
        /// default list, which holds one entry, so First cannot throw.
        /// </summary>
        public PrinterWorkMode DefaultWorkMode => PrinterDriver?.SupportedWorkModes != null ? PrinterDriver.DefaultWorkMode : SupportedWorkModes.First();

        public PrinterWorkMode WorkMode
        {
            // An unset mode follows DefaultWorkMode, so it changes when the driver or its default
            // changes.
            get => workMode ?? DefaultWorkMode;
            set
            {
                if (value == workMode)
                    return;

                // Values outside SupportedWorkModes are dropped with a warning, so the stored mode
                // is always one the printer listed when it was set.
                if (SupportedWorkModes?.Contains(value) != true)
                {
                    // Ignore invalid assignment to avoid crashing when legacy UI still references old work modes
                    Logger?.Warn($"Ignored invalid WorkMode assignment '{value}' for {PrinterName}");
                    return;
                }

                // Example: unset, with default A; assigning A stores A, but old and new are both
                // A, so OnWorkModeChanged is not called.
                var old = workMode ?? DefaultWorkMode;
                workMode = value;

                if (old != WorkMode)
                    OnWorkModeChanged(old, WorkMode);
            }
        }

        /// <summary>
        /// Null means no mode has been assigned yet.
        /// </summary>
        private PrinterWorkMode? workMode;

        private static readonly IReadOnlyList<PrinterWorkMode> DefaultSupportedWorkModes = new[]
        {
            default(PrinterWorkMode)
        };
        
        protected virtual void OnWorkModeChanged(PrinterWorkMode oldMode, PrinterWorkMode newMode)
        {
            // Does nothing, override in printers if needed.
        }

        /// <summary>
        /// Only the constructor writes this, setting it to zero.
        /// </summary>
        public int RefreshCount
        {
            get => refreshCount;
            private set => refreshCount = value;
        }

        public PrinterStatus PrinterStatus
        {
            get => generalStatus;
            // Status, state, media and buffer values go through Set from the observable base,
            // unlike plain auto-properties such as HasSheetFeeder.
            protected set => Set(ref generalStatus, value);
        }

        public PrinterState PrinterState
        {
            get => printerState;
            protected set => Set(ref printerState, value);
        }

        // Useful for when printers have more than one state to be on warning.
        public bool IsReadyToPrint => PrinterState == PrinterState.Ready || PrinterState == PrinterState.ReadyM;

        [DependsOn(nameof(PrinterStatus))]
        public string PrinterStatusText => PrinterStatus.GetText();
        [DependsOn(nameof(PrinterState))]
        public string PrinterStateDetailsText => PrinterState.GetAttribute<LocalizedDescriptionAttribute>()?.Comment ?? "";
        [DependsOn(nameof(PrinterState))]
        public string PrinterStateText => PrinterState.GetText();

        public virtual PrinterMedia CurrentMedia
        {
            get => currentMedia;
            set => Set(ref currentMedia, value);
        }

        public virtual PrinterMedia[] SupportedMedias { get; } // Null assume no specific support

        public virtual PrinterMedia SheetCurrentMedia
        {
            get => sheetCurrentMedia;
            set => Set(ref sheetCurrentMedia, value);
        }
        
        public bool HasSheetFeeder { get; protected set; }

        /// <summary>
        /// Plain backing fields; unlike CurrentMedia, these setters do not go through Set.
        /// </summary>
        public bool EnableSheetFeeder
        {
            get => enableSheetFeeder;
            set => enableSheetFeeder = value;
        }

        public bool EnableSheetMediaTrigger
        {
            get => enableSheetMediaTrigger;
            set => enableSheetMediaTrigger = value;
        }

        public int CurrentSpaceInBuffer
        {
            get => currentSpaceInBuffer;
            protected set => Set(ref currentSpaceInBuffer, value);
        }

        /// <summary>
        /// Prints left on the current media; null when the printer does not report it.
        /// </summary>
        public int? MediaRemains
        {
            get => mediaRemains;
            protected set => Set(ref mediaRemains, value);
        }

        private int? mediaRemains;

        public bool SupportedMediaOverwritten { get; protected set; }

        public string SupportedMediaOverwrittenInfo { get; protected set; }

        /// <summary>
        /// Always marks the media list as overwritten, then picks the info text from the counts.
        /// Example: 12 and 12 gives the standard text; 12 and 10, or -1 and -1, gives the
        /// unreadable text.
        /// </summary>
        protected void SetSupportedMediaOverwritten(string filePath, int builtInCount, int fileCount)
        {
            Logger?.Info("SupportedMediaOverwritten path: " + filePath); // Prints the path as information.

            const string medialistStandard = "Standard medialist used";
            const string medialistUnreadable = "Unreadable medialist, standard medialist used instead";

            SupportedMediaOverwritten = true;

            SupportedMediaOverwrittenInfo = builtInCount != fileCount || builtInCount < 0
                ? medialistUnreadable
                : medialistStandard;
        }
        
        public int SheetSpaceInBuffer
        {
            get => sheetSpaceInBuffer;
            protected set => Set(ref sheetSpaceInBuffer, value);
        }

        private int currentSpaceInBuffer;

        private int sheetSpaceInBuffer;

        /// <summary>
        /// True when the other model is this printer's model; Other (zero) is never compatible
        /// with anything.
        /// </summary>
        public bool CompatibleWith(PrinterModel other) => PrinterModel != PrinterModel.Other && PrinterModel == other;
    }
}
