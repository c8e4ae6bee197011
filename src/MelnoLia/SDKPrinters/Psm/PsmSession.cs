/*
 * Shares one loaded vendor SDK library per profile among reference-counted sessions, and routes
 * each printer's native calls through that library. Acquire opens or reuses the library under a
 * process-wide lock, registers the printer-changed callback once per library, and records the
 * library by profile and by file path. Release undoes this when the last reference goes.
 * PsmSession.Call and CallWithoutTimeout serialize calls through the library's gate and native
 * slot, and turn interop exceptions into negative result codes. PsmPrinter wraps one printer
 * handle, reads data with size-then-fill queries, and collects callback events for a poller to
 * read.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace MelnoLia.SDKPrinters.Psm
{
    /// <summary>
    /// The static maps, counts and load-error log are shared by every session and are only touched
    /// while LifecycleLock is held, including from the native printer-changed callback.
    /// </summary>
    internal sealed class PsmSession
    {
        /// <summary>
        /// C# lock is reentrant, so LogLoadError can take this lock again from inside Acquire
        /// without deadlocking.
        /// </summary>
        private static readonly object LifecycleLock = new object();
        /// <summary>
        /// Held in a static readonly field so the delegate handed to native code stays reachable
        /// for the life of the process.
        /// </summary>
        private static readonly PSM_NOTIFY_PRINTERCHANGED PrinterChangedCallback = new PSM_NOTIFY_PRINTERCHANGED(OnPrinterChanged);
        /// <summary>
        /// The GCHandle is a second reference that keeps the callback delegate from being collected
        /// while native code holds it.
        /// </summary>
        private static readonly GCHandle PrinterChangedHandle = GCHandle.Alloc(PrinterChangedCallback);
        private static readonly Dictionary<PsmVendorProfile, PsmLibrary> LibraryByProfile = new Dictionary<PsmVendorProfile, PsmLibrary>();
        /// <summary>
        /// OnPrinterChanged finds the library through this map from the path that native code
        /// reports, and it compares paths case-insensitively.
        /// </summary>
        private static readonly Dictionary<string, PsmLibrary> LibraryByPath = new Dictionary<string, PsmLibrary>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Counts the live sessions per library object, summed across every PsmSession created for
        /// it.
        /// </summary>
        private static readonly Dictionary<PsmLibrary, int> LibraryReferenceCount = new Dictionary<PsmLibrary, int>();
        internal static readonly TimeSpan LoadErrorLogRepeat = TimeSpan.FromMinutes(30);
        /// <summary>
        /// Holds the last logged load-error text and its UTC time per profile, used to suppress
        /// identical repeats within LoadErrorLogRepeat.
        /// </summary>
        private static readonly Dictionary<PsmVendorProfile, KeyValuePair<string, DateTime?>> LastLoadError = new Dictionary<PsmVendorProfile, KeyValuePair<string, DateTime?>>();
        private int referenceCount;

        /// <summary>
        /// Call returns this when the gate can't be entered in time, or when the wait used up the
        /// whole Timeout budget.
        /// </summary>
        public const int LockTimeoutResult = -10001;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private PsmSession(PsmVendorProfile profile, PsmLibrary library, string sdkVersion)
        {
            Profile = profile;
            Library = library;
            SdkVersion = sdkVersion;
        }

        public PsmVendorProfile Profile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public PsmLibrary Library
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public string SdkVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Returns a new session with result Found, or null with result describing the failure
        /// after it has passed through the throttled load-error log. A mapped library that is not
        /// Closed is reused without reopening. Every successful call creates a new PsmSession and
        /// adds one to that library's count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PsmSession Acquire(PsmVendorProfile profile, Logger logger, out PsmLoadResult result)
        {
            result = new PsmLoadResult();
            lock (LifecycleLock)
            {
                PsmLibrary library;
                // A Closed library counts as absent, so a fresh one is opened and overwrites the
                // stale map entries.
                if (!LibraryByProfile.TryGetValue(profile, out library) || library.Closed)
                {
                    library = PsmLibrary.Open(profile, logger, out result);
                    if (library == null)
                    {
                        LogLoadError(profile, logger, result.Text);
                        return null;
                    }

                    bool pinnedHere = false;
                    try
                    {
                        // A library that already carries the callback is not registered again.
                        // pinnedHere records whether this call did the registration, so the catch
                        // block only undoes its own work.
                        pinnedHere = !library.CallbackPinned;
                        if (pinnedHere)
                        {
                            if (!PsmNativeBridge.SetPrinterChangedCallback(library, PrinterChangedCallback, out result))
                            {
                                // Closing before returning leaves nothing open and nothing added
                                // to either map after a failed registration.
                                library.Close(profile, logger);
                                LogLoadError(profile, logger, result.Text);
                                return null;
                            }

                            library.CallbackPinned = true;
                        }

                        // The maps are filled only after registration has succeeded.
                        LibraryByProfile[profile] = library;
                        LibraryByPath[library.FilePath] = library;
                    }
                    catch (Exception ex)
                    {
                        // The rollback clears the flag and the native callback only if this call
                        // set them, then closes the library and reports a generic binding error.
                        if (pinnedHere)
                        {
                            library.CallbackPinned = false;
                            PsmNativeBridge.ClearPrinterChangedCallback(library);
                        }

                        library.Close(profile, logger);
                        result = new PsmLoadResult
                        {
                            Code = PsmLoadCode.Error,
                            Text = "Signed SDK binding failed for " + profile
                        };
                        logger.Error(ex, "{0}; nativeLibrary={1}", result.Text, library.FileName);
                        LogLoadError(profile, logger, result.Text);
                        return null;
                    }
                }

                result = new PsmLoadResult
                {
                    Code = PsmLoadCode.Found,
                    Text = "Loaded signed " + profile + " SDK v9.0I0008P0046N017 from " + library.FilePath
                };
                PsmSession session = new PsmSession(profile, library, "v9.0I0008P0046N017");
                // Each session starts with one reference. Release decrements it and closes the
                // library once no session holds it any longer.
                ++session.referenceCount;
                int libraryCount;
                // A missing key yields 0, so the first session for a library stores a count of 1.
                LibraryReferenceCount.TryGetValue(library, out libraryCount);
                LibraryReferenceCount[library] = libraryCount + 1;
                LogLoadError(profile, logger, null);
                return session;
            }
        }

        /// <summary>
        /// Null is ignored. When the session's own count reaches zero, the library's count is
        /// reduced, and only the last session closes the library and drops both map entries.
        /// Example: two sessions share a library with count 2. Releasing the first leaves 1 and
        /// keeps the library open; releasing the second removes the count, closes the library and
        /// unmaps it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Release(PsmSession session, Logger logger)
        {
            if (session == null) return;
            lock (LifecycleLock)
            {
                if (--session.referenceCount <= 0)
                {
                    int libraryCount;
                    LibraryReferenceCount.TryGetValue(session.Library, out libraryCount);
                    if (libraryCount > 1)
                    {
                        LibraryReferenceCount[session.Library] = libraryCount - 1;
                        return;
                    }
                    LibraryReferenceCount.Remove(session.Library);
                    session.Library.Close(session.Profile, logger);
                    LibraryByProfile.Remove(session.Profile);
                    LibraryByPath.Remove(session.Library.FilePath);
                }
            }
        }

        /// <summary>
        /// Logs when the text changed, when nothing was logged before, or when at least the repeat
        /// interval has passed. Example: the same text logged 10 minutes ago with a 30-minute
        /// repeat gives false; at 30 minutes or later it gives true; a different text gives true at
        /// once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShouldLogLoadError(string previousText, DateTime? previousLoggedAt, string currentText, DateTime now, TimeSpan repeat)
        {
            return !string.Equals(previousText, currentText, StringComparison.Ordinal) ||
                !previousLoggedAt.HasValue || now - previousLoggedAt.Value >= repeat;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LogLoadError(PsmVendorProfile profile, Logger logger, string text)
        {
            // Blank text means there is nothing to log, so it is dropped before the lock is taken.
            if (string.IsNullOrWhiteSpace(text)) return;
            lock (LifecycleLock) LogLoadErrorLocked(profile, logger, text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LogLoadErrorLocked(PsmVendorProfile profile, Logger logger, string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return;
            KeyValuePair<string, DateTime?> previous;
            // A profile with no entry yields the default pair (null text, null time), so its first
            // non-blank error is always logged.
            LastLoadError.TryGetValue(profile, out previous);
            DateTime now = DateTime.UtcNow;
            if (!ShouldLogLoadError(previous.Key, previous.Value, text, now, LoadErrorLogRepeat)) return;
            logger.Error(text);
            // The timestamp is updated only when a message is emitted, so the repeat window counts
            // from the last logged occurrence rather than the last failure.
            LastLoadError[profile] = new KeyValuePair<string, DateTime?>(text, now);
        }

        /// <summary>
        /// Waits on the library gate for BriefTimeout when statusRead is set, otherwise for
        /// Timeout. It then checks the elapsed time against the full Timeout before running the
        /// call. Example: with Timeout 5000 ms, a gate wait of 5000 ms leaves remaining 0, so
        /// LockTimeoutResult is returned without calling native code. finally exits the gate only
        /// if it was entered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Call(Func<int> nativeCall, bool statusRead = false)
        {
            var library = Library;
            var start = Stopwatch.StartNew();
            bool lockTaken = false;
            try
            {
                int timeout = statusRead ? library.BriefTimeout : library.Timeout;
                if (!library.Gate.TryEnter(timeout))
                {
                    return LockTimeoutResult;
                }
                lockTaken = true;
                int remaining = library.Timeout - (int)start.ElapsedMilliseconds;
                if (remaining <= 0) return LockTimeoutResult;
                return NativeCall(library, nativeCall);
            }
            catch (DllNotFoundException) { return -302; }
            catch (BadImageFormatException) { return -305; }
            catch (SEHException) { return -302; }
            catch (AccessViolationException) { return -4; }
            finally
            {
                if (lockTaken) library.Gate.Exit();
            }
        }

        /// <summary>
        /// Blocks on the gate with no time limit, then still waits for the native slot inside
        /// NativeCall.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CallWithoutTimeout(Func<int> nativeCall)
        {
            var library = Library;
            lock (library.Gate)
            {
                return NativeCall(library, nativeCall);
            }
        }

        /// <summary>
        /// Holds the library's native slot around the delegate. slotHeld ensures Release runs only
        /// after Wait has returned, so an exception from Wait never releases a slot this thread
        /// didn't hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int NativeCall(PsmLibrary library, Func<int> nativeCall)
        {
            bool slotHeld = false;
            try
            {
                library.NativeSlot.Wait();
                slotHeld = true;
                return nativeCall();
            }
            catch (DllNotFoundException) { return -302; }
            catch (BadImageFormatException) { return -305; }
            catch (SEHException) { return -302; }
            catch (AccessViolationException) { return -4; }
            finally
            {
                if (slotHeld) library.NativeSlot.Release();
            }
        }

        /// <summary>
        /// Native printer-changed callback. It looks up the library by the reported path and posts
        /// the change to the notify window, passing the printer handle and change kind as the two
        /// message parameters. Paths of libraries already removed by Release are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnPrinterChanged(ref PSM_PRINTERCHANGEDINFO info)
        {
            lock (LifecycleLock)
            {
                PsmLibrary library;
                if (!LibraryByPath.TryGetValue(info.LibraryPath, out library)) return;
                string name = library.EventName;
                IntPtr ptr = library.EventNewWindowMessage;
                if (!string.IsNullOrEmpty(name) && ptr != IntPtr.Zero)
                {
                    // The message id is read as a 32-bit value from native memory on every
                    // callback, so the value in effect when the change arrives is the one posted.
                    uint message = (uint)Marshal.ReadInt32(ptr);
                    PsmNativeBridge.PostMessageW(info.NotifyWindow, message,
                        new IntPtr(info.PrinterHandle), new IntPtr(info.ChangeKind));
                }
            }
        }

        internal static bool IsCallbackPinned
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }
    }

    /// <summary>
    /// Per-printer reader over a shared PsmSession. Native reads go through SafeCall, which retries
    /// once and throttles failure logs. Native callbacks update activeEvents and callbackStatus
    /// under dataLock, and TakeCallbackState copies them out.
    /// </summary>
    internal sealed class PsmPrinter : IPsmReader, IDisposable
    {
        /// <summary>
        /// Minimum gap between warnings for the same operation name and result code.
        /// </summary>
        private static readonly TimeSpan ErrorLogRepeat = TimeSpan.FromMinutes(5);

        private readonly string printerName;
        private readonly PsmSession session;
        private readonly Logger logger;
        private readonly Logger statusLogger;
        /// <summary>
        /// The callback delegates sit in readonly fields so they stay reachable while native code
        /// may call them.
        /// </summary>
        private readonly PSM_NOTIFYEVENT notifyEvent;
        private readonly PSM_NOTIFYSTATECHANGE notifyStateChange;
        private readonly PSM_NOTIFYMAINTENANCECOMPLETION notifyMaintenanceComplete;
        private readonly PSM_NOTIFYINITIALIZECOMPLETION notifyInitializeComplete;
        private readonly List<GCHandle> pinnedCallbacks;
        private readonly object dataLock;
        /// <summary>
        /// Holds the events still in force, keyed by event id; an id is dropped when a later
        /// notification for it has none of the error or sensor kind bits.
        /// </summary>
        private readonly Dictionary<int, PsmActiveEvent> activeEvents;
        /// <summary>
        /// Holds the last status reported by a callback and whether any callback has arrived; both
        /// are read through TakeCallbackState.
        /// </summary>
        private int? callbackStatus;
        private bool callbackChanged;
        /// <summary>
        /// Maps each operation name to the result code and UTC time of its last logged warning.
        /// </summary>
        private readonly Dictionary<string, KeyValuePair<int, DateTime>> lastReadErrors;
        private IntPtr handle;
        private long callbackHandle;
        /// <summary>
        /// While this is false, every callback returns at once, so notifications that arrive before
        /// it is set are dropped.
        /// </summary>
        private bool callbacksMayBeCalled;
        private bool closeFailed;
        private System.Threading.CancellationTokenSource initializeCts;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PsmPrinter(string printerName, PsmSession session, Logger logger, Logger statusLogger)
        {
            this.printerName = printerName;
            this.session = session;
            this.logger = logger;
            this.statusLogger = statusLogger;
            notifyEvent = OnNotifyEvent;
            notifyStateChange = OnNotifyStateChange;
            notifyMaintenanceComplete = OnNotifyMaintenanceComplete;
            notifyInitializeComplete = OnNotifyInitializeComplete;
            pinnedCallbacks = new List<GCHandle>();
            dataLock = new object();
            activeEvents = new Dictionary<int, PsmActiveEvent>();
            lastReadErrors = new Dictionary<string, KeyValuePair<int, DateTime>>();
        }

        public bool IsOpen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        private PsmLibrary Library
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        private int OpenFlags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        private string LogPrefix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Open()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartInitialize(IntPtr openedHandle)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadStatus(out int status)
        {
            // The handle is copied once, so the lambda and any retry in SafeCall use the same
            // handle even if the field changes meanwhile.
            IntPtr currentHandle = handle;
            PSM_PRINTERSTATUS value = new PSM_PRINTERSTATUS();
            // statusRead selects the session's brief gate timeout. If the call fails, value stays
            // default and status comes from its default ActiveStatus.
            int ret = SafeCall("status", () => Library.GetStatus(currentHandle, out value), true);
            status = (int)value.ActiveStatus;
            return ret;
        }

        /// <summary>
        /// A first call with a null buffer asks for the required size; a success reporting fewer
        /// bytes than T needs returns -4 with the default value. Example: a reported size of 8 for
        /// a 16-byte T stops before the second call. Otherwise a native buffer of that size is
        /// filled, read as T, and freed by using.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadInfo<T>(PSM_INFO_ID id, out T value) where T : struct
        {
            int sizeValue = 0;
            IntPtr currentHandle = handle;
            int ret = SafeCall("getinfo-size", () => Library.GetInfo(currentHandle, id, IntPtr.Zero, out sizeValue));
            if (ret != 0 || sizeValue < Marshal.SizeOf(typeof(T)))
            {
                value = default(T);
                if (ret == 0) ret = -4;
                return ret;
            }
            using (PsmNativeBuffer buffer = new PsmNativeBuffer(sizeValue))
            {
                ret = SafeCall("getinfo", () => Library.GetInfo(currentHandle, id, buffer.Pointer, out sizeValue));
                value = ret == 0 ? buffer.Read<T>() : default(T);
            }
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadPaperSources(out List<PsmPaperSource> sources)
        {
            sources = new List<PsmPaperSource>();
            IntPtr currentHandle = handle;
            int needed = 0;
            int ret = SafeCall("capabilities-size", () => Library.GetCapabilities(
                currentHandle, PSM_CAPABILITY_ID.PAPER_SOURCE_ID,
                IntPtr.Zero, 0, out needed));
            // A successful size query that reports zero or negative bytes returns
            // VendorMinusFifteen. sources stays an empty list on every failure path.
            if (ret != 0 || needed <= 0) return ret == 0 ? PsmNativeBridge.VendorMinusFifteen : ret;
            using (PsmNativeBuffer buffer = new PsmNativeBuffer(needed))
            {
                ret = SafeCall("capabilities", () => Library.GetCapabilities(
                    currentHandle, PSM_CAPABILITY_ID.PAPER_SOURCE_ID,
                    buffer.Pointer, needed, out needed));
                if (ret == 0) sources = PsmDecoder.ReadPaperSources(buffer.Pointer, needed);
            }
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogEventMessage(PsmActiveEvent activeEvent)
        {
            // Runs only when debug logging is on, since it costs two native calls; nothing is
            // logged if either call fails.
            if (activeEvent == null || logger == null || !logger.IsDebugEnabled) return;
            int needed = 0;
            IntPtr currentHandle = handle;
            int ret = SafeCall("event-message-size", () => Library.GetEventMessageText(
                currentHandle, (int)activeEvent.ChangeObject, activeEvent.ChangeKind,
                null, IntPtr.Zero, out needed));
            if (ret != 0 || needed <= 0) return;
            using (PsmNativeBuffer buffer = new PsmNativeBuffer(needed))
            {
                ret = SafeCall("event-message", () => Library.GetEventMessageText(
                    currentHandle, (int)activeEvent.ChangeObject, activeEvent.ChangeKind,
                    null, buffer.Pointer, out needed));
                if (ret == 0) logger.Debug("PSM event message [{0}]: {1}", activeEvent.Descriptor, buffer.ReadString());
            }
        }

        /// <summary>
        /// A null session returns -302 without calling native code. A VendorMinusFifteen result is
        /// retried once after 10 ms, but only when the handle was non-zero both before and after
        /// the call. Every non-zero final result goes to LogReadError.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int SafeCall(string name, Func<int> nativeCall, bool statusRead = false)
        {
            if (ReferenceEquals(session, null)) return -302;
            IntPtr currentHandle = handle;
            int ret = session.Call(nativeCall, statusRead);
            if (ret == PsmNativeBridge.VendorMinusFifteen && currentHandle != IntPtr.Zero &&
                handle != IntPtr.Zero)
            {
                Thread.Sleep(10);
                ret = session.Call(nativeCall, statusRead);
            }
            if (ret == 0) return 0;
            LogReadError(name, ret);
            return ret;
        }

        /// <summary>
        /// Skips the warning when the same operation last logged the same code less than five
        /// minutes ago. A different code logs at once and restarts the window. Only the bookkeeping
        /// happens under the lock; the warning is written outside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LogReadError(string name, int ret)
        {
            if (statusLogger == null) return;
            DateTime now = DateTime.UtcNow;
            lock (lastReadErrors)
            {
                KeyValuePair<int, DateTime> previous;
                if (lastReadErrors.TryGetValue(name, out previous) && previous.Key == ret &&
                    now - previous.Value < ErrorLogRepeat) return;
                lastReadErrors[name] = new KeyValuePair<int, DateTime>(ret, now);
            }
            statusLogger.Warn("{0}PSM read failed: operation={1}, {2}", LogPrefix, name,
                PsmResultText.Describe(ret, Library == null ? null : Library.SdkVersion));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<PsmActiveEvent> TakeCallbackState(out int? lastCallbackStatus, out bool changed)
        {
            // Copies the events and flags under dataLock so the caller can use them without
            // holding the lock; the stored state is left unchanged.
            var events = new List<PsmActiveEvent>();
            lock (dataLock)
            {
                events.AddRange(activeEvents.Values);
                lastCallbackStatus = callbackStatus;
                changed = callbackChanged;
            }
            return events;
        }

        /// <summary>
        /// PsmActiveEvent is built before dataLock is taken. An event id stays in activeEvents
        /// while its kind has the hardware error, warning error or sensor bit, and is removed
        /// otherwise. A zero Status leaves the last callback status unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNotifyEvent(ref PSM_EVENTINFO info)
        {
            if (!callbacksMayBeCalled) return;
            CheckCallbackHandle(info.PrinterHandle, "PSM_NOTIFYEVENT");
            PsmActiveEvent activeEvent = new PsmActiveEvent(info);
            lock (dataLock)
            {
                if ((info.EventKind & (uint)(PSM_EVENTINFO_EVENT_KIND.HARDWARE_ERROR |
                    PSM_EVENTINFO_EVENT_KIND.WARNING_ERROR |
                    PSM_EVENTINFO_EVENT_KIND.SENSOR_EVENT)) == 0)
                {
                    activeEvents.Remove(info.EventId);
                }
                else activeEvents[info.EventId] = activeEvent;
                if (info.Status != 0) callbackStatus = info.Status;
                callbackChanged = true;
            }
        }

        /// <summary>
        /// Unlike event notifications, NewStatus is stored even when it is zero. Logging is wrapped
        /// so that a decoding or logging exception is not thrown back into the native caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNotifyStateChange(PSM_STATE_CHANGE_OBJECT changeObject, ref PSM_PRINTER_STATE_CHANGE_INFO info)
        {
            if (!callbacksMayBeCalled) return;
            CheckCallbackHandle(info.PrinterHandle, "PSM_NOTIFYSTATECHANGE");
            lock (dataLock)
            {
                callbackStatus = info.NewStatus;
                callbackChanged = true;
            }
            try
            {
                var text = PsmDecoder.StateChangeText(ref info, session == null ? null : session.SdkVersion);
                statusLogger.Debug("{0}PSM state change: {1}", LogPrefix, text);
            }
            catch (Exception e)
            {
                SafeLog(e, "PSM_NOTIFYSTATECHANGE");
            }
        }

        /// <summary>
        /// Only logs the completion; the exception handler keeps failures from reaching native
        /// code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNotifyMaintenanceComplete(ref PSM_MAINTENANCECOMPLETEINFO info)
        {
            if (!callbacksMayBeCalled) return;
            CheckCallbackHandle(info.PrinterHandle, "PSM_NOTIFYMAINTENANCECOMPLETION");
            try
            {
                statusLogger.Debug("{0}PSM maintenance complete: operation={1}, result={2}, value={3}, {4}",
                    LogPrefix, info.CompleteOperation, info.HResult, info.MaintenanceOperationValue,
                    PsmResultText.Describe(info.HResult, session == null ? null : session.SdkVersion));
            }
            catch (Exception e)
            {
                SafeLog(e, "PSM_NOTIFYMAINTENANCECOMPLETION");
            }
        }

        /// <summary>
        /// Only logs the completion values, guarded the same way as the other callbacks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNotifyInitializeComplete(ref PSM_INITIALIZECOMPLETEINFO info)
        {
            if (!callbacksMayBeCalled) return;
            CheckCallbackHandle(info.PrinterHandle, "PSM_NOTIFYINITIALIZECOMPLETION");
            try
            {
                statusLogger.Debug("{0}PSM initialization complete: result={1}, initValue={2}, not init={3}, status={4}, {5}",
                    LogPrefix, info.HResult, info.InitValue, info.IsNotNeedInit, info.NotNeedInitStatus,
                    PsmResultText.Describe(info.HResult, session == null ? null : session.SdkVersion));
            }
            catch (Exception e)
            {
                SafeLog(e, "PSM_NOTIFYINITIALIZECOMPLETION");
            }
        }

        /// <summary>
        /// Only reports a mismatch at debug level and never rejects the callback; no check is made
        /// while the handle is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckCallbackHandle(IntPtr callbackPrinterHandle, string callback)
        {
            IntPtr current = handle;
            if (current == IntPtr.Zero || callbackPrinterHandle == current) return;
            if (statusLogger != null)
            {
                statusLogger.Debug("{0}PSM callback handle mismatch: callback={1}, expected={2}, got={3}",
                    LogPrefix, callback, current, callbackPrinterHandle);
            }
        }

        /// <summary>
        /// Swallows any exception from the logger itself, so callback error handling cannot throw
        /// into native code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeLog(Exception e, string callback)
        {
            if (statusLogger == null) return;
            try
            {
                statusLogger.Debug(e, "{0}PSM callback failed: callback={1}", LogPrefix, callback);
            }
            catch (Exception)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
        }
    }
}
