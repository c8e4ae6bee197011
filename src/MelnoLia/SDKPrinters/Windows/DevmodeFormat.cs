/*
 * Defines a disposable PrintingFormat built around an HDevmode handle tied to a printer name. Only
 * PrinterName and DevmodeData are left for XmlSerializer, where the byte array is written as
 * base64. Copies, orientation, colour handling, DPI, format ID and printable area are marked
 * XmlIgnore, so they are not written as separate XML elements. Instances come from the public
 * constructors, from Clone, or from the static CreateWithPropertiesDialog factory. Dispose() and
 * the virtual Dispose(bool) follow the standard dispose pattern.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using MelnoLia.SDKPrinters.Windows;
using MelnoLia.Units;

namespace MelnoLia.SDKPrinters.Windows
{
    public class DevmodeFormat : PrintingFormat, IDisposable
    {
        /// <summary>
        /// Set through setHDevmode. Every DEVMODE-backed property of this object depends on it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private HDevmode _hDevmode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _printerName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _formatID;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UnitRectangle _printableArea;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setHDevmode(HDevmode newHDevmode)
        {
        }

        /// <summary>
        /// Private, so only code inside DevmodeFormat can build an instance straight from an
        /// existing HDevmode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DevmodeFormat(string printerName, HDevmode hDevmode)
        {
        }

        /// <summary>
        /// A public parameterless constructor is required for XmlSerializer to create an instance
        /// when deserializing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DevmodeFormat()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DevmodeFormat(string printerName, byte[] data) 
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DevmodeFormat Clone()
        {
            return null;
        }

        /// <summary>
        /// When no parent window is given, parentHWindow defaults to IntPtr.Zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DevmodeFormat CreateWithPropertiesDialog(string printerName, IntPtr parentHWindow = default(IntPtr))
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenProperitesDialog(IntPtr parentHWindow = default(IntPtr))
        {
            return true;
        }

        /// <summary>
        /// Internal, and XmlIgnore on top, so the raw handle never appears in serialized XML.
        /// </summary>
        [XmlIgnore]
        internal HDevmode HDevmode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
            }
        }

        // Properties

        public string PrinterName
        {
            // Has no XmlIgnore, so it is serialized together with DevmodeData and is all the XML
            // holds to tie the settings to a printer.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Has no XmlIgnore, so XmlSerializer writes this array as base64 text and passes it back
        /// through the setter on load.
        /// </summary>
        public byte[] DevmodeData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }



        /// <summary>
        /// The setter is private, so outside code can read this value but never set it directly.
        /// </summary>
        [XmlIgnore]
        public int FormatID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
            }
        }

        [XmlIgnore]
        public UnitRectangle PrintableArea
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(UnitRectangle);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
            }
        }

        [XmlIgnore]
        public short Copies
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [XmlIgnore]
        public bool LandscapeMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [XmlIgnore]
        public bool ProgramManageColors
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Overrides the base resolution property but is marked XmlIgnore here, so XmlSerializer
        /// does not write it as its own element for this type.
        /// </summary>
        [XmlIgnore]
        public override decimal DpiResolutionX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(decimal);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [XmlIgnore]
        public override decimal DpiResolutionY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(decimal);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool IsValid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        // IDisposable
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
        }
        /// <summary>
        /// In the standard pattern, Dispose() calls this with disposing set to true. Derived
        /// classes override it to release their own resources and then call the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
