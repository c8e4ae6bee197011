/*
 * Groups one vendor's SDK settings. Identity, install folder parts, an override variable name and
 * a path-producing delegate arrive through the constructor. Bits, flags, initialization retry
 * values, timeouts and fallback printer states are settable properties. Every getter returns a
 * fixed value, whatever the constructor or setters received: null for strings, arrays and the
 * delegate, zero for the numbers and TimeSpans, the enum default for states, and true for
 * InitializeAfterOpen.
 */
using System;
using System.Diagnostics;
using MelnoLia.SDKPrinters.Enums;

namespace MelnoLia.SDKPrinters.Psm
{
    internal sealed class PsmVendorProfile
    {
        /// <summary>
        /// All fields are hidden from debugger windows. The first five are readonly and can be
        /// assigned only in a constructor; the rest are mutable.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string vendorName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string logPrefix;

        /// <summary>
        /// Readonly fixes only the array reference, not its elements.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string[] installFolderParts;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string directoryOverrideVariable;

        /// <summary>
        /// A parameterless delegate that produces a string.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Func<string> forcedPathProvider;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint functionBit;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint targetPrintersBit;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int lcid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int openFlags;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string fixedSdkVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool initializeAfterOpen;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ushort initializeFlag;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int initializeMaxAttempts;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan initializeRetryInterval;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan statusLockTimeout;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan lockTimeout;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan infoReadTimeout;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PrinterState sdkNotFoundState;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PrinterState sdkInitErrorState;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PrinterState printerNotAvailableState;

        /// <summary>
        /// Takes four values. LogPrefix, LibraryFileName and every settable property have no
        /// constructor parameter; the settable ones get their values from object initializers, as
        /// in PsmVendorProfiles.
        /// </summary>
        public PsmVendorProfile(string vendorName, string[] installFolderParts, string directoryOverrideVariable, Func<string> forcedPathProvider)
        {
        }

        public string VendorName
        {
            get
            {
                return null;
            }
        }

        public string LogPrefix
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Has no backing field and returns null.
        /// </summary>
        public string LibraryFileName
        {
            get
            {
                return null;
            }
        }

        public string[] InstallFolderParts
        {
            get
            {
                return null;
            }
        }

        public string DirectoryOverrideVariable
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The getter returns null, so callers must check for null before invoking the delegate.
        /// </summary>
        public Func<string> ForcedPathProvider
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// FunctionBit and TargetPrintersBit are unsigned 32-bit values; both getters return 0.
        /// </summary>
        public uint FunctionBit
        {
            get
            {
                return default(uint);
            }
            set
            {
            }
        }

        public uint TargetPrintersBit
        {
            get
            {
                return default(uint);
            }
            set
            {
            }
        }

        public int Lcid
        {
            get
            {
                return default(int);
            }
            set
            {
            }
        }

        public int OpenFlags
        {
            get
            {
                return default(int);
            }
            set
            {
            }
        }

        public string FixedSdkVersion
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// The only getter that returns true. Fuji's initializer also sets it to true, while
        /// Epson's leaves it alone.
        /// </summary>
        public bool InitializeAfterOpen
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// A ushort, so it holds 0 to 65535; Fuji's profile passes 128, which fits.
        /// </summary>
        public ushort InitializeFlag
        {
            get
            {
                return default(ushort);
            }
            set
            {
            }
        }

        /// <summary>
        /// An int count whose getter returns 0 for every profile, Epson and Fuji included.
        /// </summary>
        public int InitializeMaxAttempts
        {
            get
            {
                return default(int);
            }
            set
            {
            }
        }

        /// <summary>
        /// All four TimeSpan getters return TimeSpan.Zero, the value that default(TimeSpan)
        /// produces.
        /// </summary>
        public TimeSpan InitializeRetryInterval
        {
            get
            {
                return default(TimeSpan);
            }
            set
            {
            }
        }

        public TimeSpan StatusLockTimeout
        {
            get
            {
                return default(TimeSpan);
            }
            set
            {
            }
        }

        public TimeSpan LockTimeout
        {
            get
            {
                return default(TimeSpan);
            }
            set
            {
            }
        }

        public TimeSpan InfoReadTimeout
        {
            get
            {
                return default(TimeSpan);
            }
            set
            {
            }
        }

        /// <summary>
        /// The three fallback states are set per vendor in PsmVendorProfiles: PS277 to PS279 for
        /// Epson and PS281 to PS283 for Fuji. The getters return default(PrinterState), the enum's
        /// zero value.
        /// </summary>
        public PrinterState SdkNotFoundState
        {
            get
            {
                return default(PrinterState);
            }
            set
            {
            }
        }

        public PrinterState SdkInitErrorState
        {
            get
            {
                return default(PrinterState);
            }
            set
            {
            }
        }

        public PrinterState PrinterNotAvailableState
        {
            get
            {
                return default(PrinterState);
            }
            set
            {
            }
        }

        /// <summary>
        /// Returns null, so concatenating or interpolating a profile adds nothing rather than the
        /// type name.
        /// </summary>
        public override string ToString()
        {
            return null;
        }
    }
}
