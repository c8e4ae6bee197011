/*
 * Defines a PrinterMedia subtype that keeps a private XML contents string. It also overrides
 * equality, hashing, text form and cloning, and exposes a CustomName property.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using MelnoLia.SDKPrinters.Enums;
using MelnoLia.Units;

namespace MelnoLia.SDKPrinters.Generic
{
    public class GenericMedia : PrinterMedia
    {
        /// <summary>
        /// Readonly, so it can only be assigned by an initializer or a constructor. The
        /// DebuggerBrowsable attribute hides it from debugger variable windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string _xmlContents;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool Equals(GenericMedia other)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GenericMedia Clone()
        {
            return null;
        }

        public string CustomName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        private static string CustomNameString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
    }
}
