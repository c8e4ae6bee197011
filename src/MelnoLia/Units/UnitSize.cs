using System;
using System.Drawing;
using MelnoLia.Utilities;

namespace MelnoLia.Units
{
    /// <summary>
    /// A measured size of an area
    /// </summary>
    public struct UnitSize
    {
        #region Private Members

        /// <summary>
        /// Width and height each carry their own unit, so one size may mix units until ConvertTo or
        /// Round brings both to one.
        /// </summary>
        UnitValue width;
        UnitValue height;

        #endregion

        #region Construction & Cleaning Up

        /// <summary>
        /// Unit Size Constructor
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="unit"></param>
        public UnitSize(decimal width, decimal height, Unit unit)
        {
            this.width = unit.CreateFromDecimal(width);
            this.height = unit.CreateFromDecimal(height);
        }

        /// <summary>
        /// Overloaded Constructor.
        /// Allows size to be created with defferent unit types
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public UnitSize(UnitValue width, UnitValue height)
        {
            this.width = width;
            this.height = height;            
        }

        #endregion

        #region Misc Methods

        /// <summary>
        /// To String override
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.width.ToString() + " x " + this.height.ToString();
        }

        /// <summary>
        /// Overloaded version to allow numeric format string to be sent.
        /// e.g. "#,##0.00000"
        /// </summary>
        /// <param name="valueFormat"></param>
        /// <returns></returns>
        public string ToString(string valueFormat)
        {
            // Only the numbers are written, without their units, so a mixed-unit size prints
            // ambiguously.
            return this.width.Value.ToString(valueFormat) + " x " + this.height.Value.ToString(valueFormat);
        }

        /// <summary>
        /// Overloaded version to allow number of decimal places to be specified
        /// </summary>
        /// <param name="precision"></param>
        /// <returns></returns>
        public string ToString(int precision)
        {
            // Builds the numeric format from the precision, so the rounding shown follows the
            // pattern it produces.
            return this.ToString(Misc.Format("#,##0",precision));
        }

        /// <summary>
        /// Convert unit sizes to a different unit
        /// </summary>
        /// <param name="newUnit"></param>
        /// <returns></returns>
        public UnitSize ConvertTo( Unit newUnit )
        {
            return new UnitSize(width.ConvertTo(newUnit), height.ConvertTo(newUnit));
        }

        /// <summary>
        /// Returns sum of this size and outher on same sides
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public UnitSize Add(UnitValue value)
        {
            // The same value is added to both edges, so a margin on every side needs twice the
            // value.
            return new UnitSize(this.width + value, this.height + value);
        }

        /// <summary>
        /// Subtract this size and outher on same sides
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public UnitSize Desc(UnitValue value)
        {
            return new UnitSize(this.width - value, this.height - value);
        }

        /// <summary>
        /// Rounds both Width and Height to 'Decimals' decimal places from any unit to mm
        /// </summary>
        /// <param name="decimals"></param>
        /// <returns></returns>
        public UnitSize Round(int decimals = 0)
        {
            // Both edges are converted to millimetres before rounding, so the result is always in
            // millimetres whatever the input unit. For example, with decimals 0, 12.4 mm becomes
            // 12 mm and 12.5 mm becomes 12 mm, since Math.Round on decimal rounds halves to even.
            return new UnitSize
            (
                Unit.Mm.CreateFromDecimal(Math.Round(this.Width.ConvertTo(Unit.Mm).Value, decimals)),
                Unit.Mm.CreateFromDecimal(Math.Round(this.Height.ConvertTo(Unit.Mm).Value, decimals))
            );
        }

        /// <summary>
        /// Allows easy to create empty unitsize with 0 width / 0 height.
        /// </summary>
        /// <returns></returns>
        public static UnitSize ZeroMM()
        {
            return new UnitSize(0m, 0m, Unit.Mm);
        }

        #endregion

        #region Properties  
      
        /// <summary>
        /// The width of this region
        /// </summary>
        [System.Xml.Serialization.XmlElement("Width")]
        public UnitValue Width
        {
            get
            {
                return width;
            }
            set
            {
                this.width = value;
            }
        }
      
        /// <summary>
        /// The height of this region
        /// </summary>
        [System.Xml.Serialization.XmlElement("Height")]
        public UnitValue Height
        {
            get
            {
                return height;
            }
            set
            {
                this.height = value;
            }
        }

        /// <summary>
        /// Empty test
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool IsEmpty
        {
            get
            {
                // Only the numbers are tested, so a zero size in any unit counts as empty.
                return this.width.Value == 0 && this.height.Value == 0;
            }
        }

        /// <summary>
        /// return the longest edges size
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public UnitValue LongestEdge
        {
            get
            {
                // When the edges are equal Height is returned.
                return (Width > Height) ? Width : Height;
            }
        }

        /// <summary>
        /// Returns an empty unitsize
        /// </summary>
        public static UnitSize Empty
        {
            get
            {
                return new UnitSize(UnitValue.Empty, UnitValue.Empty);
            }
        }

        #endregion

        #region Equality

        public bool Equals(UnitSize other)
        {
            // Fields are compared with the UnitValue == operator, so whether 10 mm equals 1 cm
            // depends on that operator and not on this method.
            return this.width == other.width && this.height == other.height;
        }

        #endregion

        /// <summary>
        /// Overload
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return obj is UnitSize && Equals((UnitSize)obj);
        }
        
        /// <summary>
        /// Overload
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash comes from the default value-type hash over the fields, not from the Equals
            // below.
            return base.GetHashCode ();
        }

        /// <summary>
        /// Explicit conversion to a .NET sysdraw.Size
        /// </summary>
        /// <param name="uSize"></param>
        /// <returns></returns>
        public static explicit operator Size(UnitSize uSize)
        {
            // Rounding to whole millimetres comes first so the integer Size is built from already
            // rounded values; the ConvertTo that follows keeps millimetres as they are.
            return uSize.Round().ConvertTo(Unit.Mm).ToSize();
        }

        /// <summary>
        /// Explicit conversion to a .NET sysdraw.SizeF
        /// </summary>
        /// <param name="uSize"></param>
        /// <returns></returns>
        public static explicit operator SizeF(UnitSize uSize)
        {
            // Unlike the Size conversion, this keeps the fractional millimetres without rounding.
            return uSize.ConvertTo(Unit.Mm).ToSizeF();
        }

        /// <summary>
        /// Check for equality between two size structures
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator ==(UnitSize v1, UnitSize v2)
        {
            return v1.Equals(v2);
        }

        /// <summary>
        /// Check for inequality between two size structures
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool operator !=(UnitSize v1, UnitSize v2)
        {
            return !(v1 == v2);
        }

        /// <summary>
        /// Whole numbers of the width and height, each rounded half to even; the unit is dropped
        /// </summary>
        public Size ToSize()
        {
            return new Size(width.RoundToInt(), height.RoundToInt());
        }

        /// <summary>
        /// Numbers of the width and height; the unit is dropped
        /// </summary>
        public SizeF ToSizeF()
        {
            return new SizeF((float)width, (float)height);
        }

        /// <summary>
        /// Simply rotates the sizes 90 degrees by reversing the widths and heights
        /// </summary>
        public void Rotate()
        {
            // The struct is changed in place, so calling Rotate on a copy, such as one read from a
            // property, leaves the stored size unchanged.
            UnitValue tmp = this.width;

            this.width = this.height;
            this.height = tmp;
       
        }
    }
}
