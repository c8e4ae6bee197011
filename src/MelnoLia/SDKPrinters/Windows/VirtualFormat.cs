/*
 * Defines a sealed PrintingFormat that adds a destination pattern string to a size and format name
 * given at construction. The parameterless constructor lets XmlSerializer create it. DestPattern
 * is marked XmlIgnore, so XmlSerializer skips the pattern.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using MelnoLia.Units;

namespace MelnoLia.SDKPrinters.Windows
{
    public sealed class VirtualFormat : PrintingFormat
    {
        /// <summary>
        /// Private storage behind DestPattern. Like the property, it is not written by
        /// XmlSerializer.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        private string _destPattern;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VirtualFormat()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VirtualFormat(UnitSize size, string formatName, string destPattern)
        {
        }

        [XmlIgnore]
        public string DestPattern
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
    }
}
