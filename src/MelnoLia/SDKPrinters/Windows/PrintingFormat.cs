/*
 * Holds the settings of one custom print format: its size, its horizontal and vertical resolution
 * and its name. Each setter hands the new value and its backing field to the base class
 * SetProperty.
 */
using MelnoLia.MvvmLight.Observable;
using MelnoLia.Units;
using System.Diagnostics;
using System.Drawing;
using System.Xml.Serialization;
namespace MelnoLia.SDKPrinters.Windows
{
    /// <summary>
    /// Notify class the settings of the custom print sizes for the 
    /// windows print manager
    /// </summary>
    public class PrintingFormat : DependencyObservableObject
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        UnitSize size;
        /// <summary>
        /// This attribute still applies to Size even with the blank line after it, so XmlSerializer
        /// skips Size like the other three properties.
        /// </summary>
        [XmlIgnore()]

        public UnitSize Size
        {
            get
            {
                return size;
            }

            set
            {
                // SetProperty receives the field by reference and writes the new value into it.
                SetProperty(ref size, value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal dpiResolutionX;
        [XmlIgnore()]
        public virtual decimal DpiResolutionX
        {
            get
            {
                return dpiResolutionX;
            }

            set
            {
                SetProperty(ref dpiResolutionX, value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal dpiResolutionY;
        [XmlIgnore()]
        public virtual decimal DpiResolutionY
        {
            get
            {
                return dpiResolutionY;
            }

            set
            {
                SetProperty(ref dpiResolutionY, value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string formatName;
        [XmlIgnore()]
        public string FormatName
        {
            get
            {
                return formatName;
            }

            set
            {
                SetProperty(ref formatName, value);
            }
        }

    }
}
