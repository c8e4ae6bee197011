using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace MelnoLia.Units
{
    /// <summary>
    /// Value struct that represent a size with a unit, can convert automatically between mm, cm, inch and pixels
    /// </summary>
    public struct UnitValue: IComparable<UnitValue>
    {        
        private decimal value;
        private Unit unit;
        /// <summary>
        /// Accepts text such as "12.5Mm" or "300Px@150"; the match is not anchored, so leading or
        /// trailing characters around a valid token are ignored rather than rejected.
        /// </summary>
        private static readonly Regex xmlParseRegex = new Regex(@"(?<value>-?\d*\.?\d+)(?<unit>Mm|Cm|Inch|Hi|Px)(@(?<dpi>\d*\.?\d+))?");
        [Obsolete()]
        private void legencyFromXmlString(string xmlString)
        {
            // Reassigning this replaces both value and unit at once, so a failed parse leaves the
            // struct unchanged.
            this = new UnitValue(xmlString);
        }
        private string getAsText()
        {
            // Invariant culture keeps the decimal point a dot, which the parse regex requires, so
            // text written on any locale reads back.
            string text = value.ToString(CultureInfo.InvariantCulture.NumberFormat) + unit.Symbol;
            // The "@dpi" suffix is written only for pixels with a positive resolution; a pixel
            // value at dpi 0 round-trips as plain "Px".
            if (unit.Kind == UnitKind.Pixels && unit.DpiResolution > 0)
                text += "@" + unit.DpiResolution.ToString(CultureInfo.InvariantCulture.NumberFormat);
            return text;
        }
        private void setFromText(string stringValue)
        {
            // A missing "@dpi" part yields 0, which is stored as the pixel resolution.
            decimal dpi = 0;
            Match m = xmlParseRegex.Match(stringValue);
            if (!m.Success)
                throw new ApplicationException("Unit Value from string can't be parsed: " + stringValue);
            value = decimal.Parse(m.Groups["value"].Value, CultureInfo.InvariantCulture.NumberFormat);
            string u = m.Groups["unit"].Value;
            if (!string.IsNullOrEmpty(m.Groups["dpi"].Value))
                dpi = decimal.Parse(m.Groups["dpi"].Value, CultureInfo.InvariantCulture.NumberFormat);
            else
                dpi = 0; 
            // Symbols are matched case-sensitively against Unit symbols; a symbol the regex
            // accepts but Unit does not define lands in the final throw.
            if (u == Unit.Mm.Symbol)
                unit = Unit.Mm;
            else if (u == Unit.Cm.Symbol)
                unit = Unit.Cm;
            else if (u == Unit.Inch.Symbol)
                unit = Unit.Inch;
            else if (u == Unit.HundredOfInch.Symbol)
                unit = Unit.HundredOfInch;
            else if (u == Unit.Pixels().Symbol)
                unit = Unit.Pixels(dpi);
            else
                throw new ApplicationException("Unit Value from string can't be parsed: unit not recognized: " + stringValue);
        }
        /// <summary>Costructor for define UnitValue</summary>
        /// <param name="value">Decimal value of the field</param>
        /// <param name="unit">Unit of measure of the value</param>
        public UnitValue(decimal value, UnitKind unitKind, decimal dpiResolution)
        {
            this.value = value;
            this.unit = new Unit(unitKind, dpiResolution);
        }
        /// <summary>Costructor for define UnitValue</summary>
        /// <param name="value">Decimal value of the field</param>
        /// <param name="unit">Unit of measure of the value</param>
        public UnitValue(decimal value, Unit unit)
        {
            this.value = value;
            this.unit = unit;
        }
        /// <summary>
        /// Constructor of the UnitValue reading from string
        /// </summary>
        /// <param name="text">String that represent the value in the form nUt@dpi, where: 
        ///     n is decimal value
        ///     u is the unit of measure (Mm, Cm, Inch, Px)
        ///     d is the dpi resolution withc define a pixels size (optional)
        /// </param>
        public UnitValue(string text)
        {
            // Fields must be assigned before setFromText can be called on this in a struct
            // constructor, hence the default initialisation first.
            this = new UnitValue();
            setFromText(text);
        }
        public bool Equals(UnitValue other)
        {
            // Requires identical unit and dpi as well as equal magnitude, so 10Mm and 1Cm compare
            // as 0 but are not Equals.
            return  unit.Equals(other.unit) && 0==CompareTo(other);
        }
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is UnitValue && Equals((UnitValue)obj);
        }
        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the raw value and unit, consistent with Equals demanding the same unit;
                // values equal only after conversion may hash differently.
                return (value.GetHashCode() * 397) ^ unit.GetHashCode();
            }
        }
        public int CompareTo(UnitValue other)
        {
            if (unit.Equals(other.unit))
            {
                if (value < other.value) return -1;
                if (value == other.value) return 0;
                return 1;
            }
            // The other value is converted into this unit before comparing, so rounding in the
            // conversion can decide the result; e.g. 1Inch against 25.4Mm converts 25.4 / 25.4 = 1
            // and compares equal.
            if (value < other.ConvertTo(unit).value) return -1;
            if (value == other.ConvertTo(unit).value) return 0;
            return 1;
        }
        public override string ToString()
        {
            return getAsText();
        }
        /// <summary>
        /// Convert to string representation using a specify format
        /// </summary>
        public string ToString(string format)
        {
            // Uses the current culture and omits the "@dpi" suffix, so this text is for display
            // and may not parse back.
            return value.ToString(format) + unit.Symbol;
        }
        /// <summary>
        /// Convert to string representation using a specify format
        /// </summary>
        public string ToString(int precision)
        {
            return value.ToString("F"+precision) + unit.Symbol;
        }

        /// <summary>
        /// Return an integer value representation
        /// NOTE, the decimal part is ignored
        /// </summary>
        public int RoundToInt()
        {
            // Rounds half to even.
            return RoundToInt(value);
        }
        /// <summary>
        /// Round the value of the UnitValue to a number of decimals
        /// </summary>
        /// <param name="decimals">Decimals too keep during rounding</param>
        /// <returns>A new UnitValue with the value rounded</returns>
        public UnitValue Round(int decimals=0)
        {
            // Decimal.Round defaults to banker's rounding: 2.5 becomes 2, 3.5 becomes 4.
            return new UnitValue(decimal.Round(value,decimals),unit);
        }

        /// <summary>
        /// Convert current UnitValue to a new unit
        /// </summary>
        /// <param name="newUnit">Unit whit witch convert the value</param>
        /// <returns></returns>
        public UnitValue ConvertTo(Unit newUnit)
        {
            // Unit equality here includes dpi, so pixels at a different dpi still go through the
            // conversion below.
            if (newUnit.Equals(unit))
                return this;
            UnitValue retVal = new UnitValue(0, newUnit);
            switch (unit.Kind)
            {
                case UnitKind.Mm:
                    switch (newUnit.Kind)
                    {
                        case UnitKind.Mm:
                            return this;
                        case UnitKind.Cm:
                            retVal.value = value / 10M;
                            return retVal;
                        case UnitKind.Inch:
                            // Example: 254 mm / 25.4 = 10 inch.
                            retVal.value = value / 25.4M;
                            return retVal;
                        case UnitKind.HundredOfInch:
                            retVal.value = (value / 25.4M)*100M;
                            return retVal;
                        case UnitKind.Pixels:
                            // The target dpi comes from newUnit; a pixel target with dpi 0 always
                            // yields 0.
                            retVal.value = value / 25.4M * retVal.unit.DpiResolution;
                            return retVal;
                    }
                    break;
                case UnitKind.Cm:
                    switch (newUnit.Kind)
                    {
                        case UnitKind.Mm:
                            retVal.value = value * 10M;
                            return retVal;
                        case UnitKind.Cm:
                            return this;
                        case UnitKind.Inch:
                            retVal.value = value / 2.54M;
                            return retVal;
                        case UnitKind.HundredOfInch:
                            retVal.value = (value / 2.54M)*100M;
                            return retVal;
                        case UnitKind.Pixels:
                            retVal.value = value / 2.54M * retVal.unit.DpiResolution;
                            return retVal;
                    }
                    break;
                case UnitKind.Inch:
                    switch (newUnit.Kind)
                    {
                        case UnitKind.Mm:
                            retVal.value = value * 25.4M;
                            return retVal;
                        case UnitKind.Cm:
                            retVal.value = value * 2.54M;
                            return retVal;
                        case UnitKind.Inch:
                            return this;
                        case UnitKind.HundredOfInch:
                            retVal.value = value * 100M;
                            return retVal;
                        case UnitKind.Pixels:
                            retVal.value = value * retVal.unit.DpiResolution;
                            return retVal;
                    }
                    break;
                case UnitKind.HundredOfInch:
                    switch (newUnit.Kind)
                    {
                        case UnitKind.Mm:
                            // Example: 100 hundredths × 25.4 / 100 = 25.4 mm.
                            retVal.value = (value * 25.4M) / 100M;
                            return retVal;
                        case UnitKind.Cm:
                            retVal.value = (value * 2.54M) / 100;
                            return retVal;
                        case UnitKind.Inch:
                            retVal.value = value / 100M;
                            return retVal;
                        case UnitKind.HundredOfInch:
                            return this;
                        case UnitKind.Pixels:
                            retVal.value = (value / 100M) * retVal.unit.DpiResolution;
                            return retVal;
                    }
                    break;
                case UnitKind.Pixels:
                    switch (newUnit.Kind)
                    {
                        case UnitKind.Mm:
                            // Divides by the source dpi, so a pixel value with dpi 0 throws
                            // DivideByZeroException.
                            retVal.value = (value / unit.DpiResolution) * 25.4M;
                            return retVal;
                        case UnitKind.Cm:
                            retVal.value = (value / unit.DpiResolution) * 2.54M;
                            return retVal;
                        case UnitKind.Inch:
                            retVal.value = value / unit.DpiResolution;
                            return retVal;
                        case UnitKind.HundredOfInch:
                            retVal.value = (value * 100M) / unit.DpiResolution;
                            return retVal;
                        case UnitKind.Pixels:
                            // Example: 300 px at 150 dpi to 300 dpi is 300 / 150 × 300 = 600 px.
                            retVal.value = (value / unit.DpiResolution) * retVal.unit.DpiResolution;
                            return retVal;
                    }
                    break;
            }
            // Reached only for a UnitKind not handled in the switches.
            throw new ApplicationException("Unit convertion error!");
        }

        [XmlIgnore()]
        public decimal Value { get { return this.value; } internal set { this.value = value; } }
        [XmlIgnore()]
        public Unit Unit { get { return this.unit; } }

        /// <summary>
        /// XmlValue and Text both serialize the same text, so it is written twice; reading either
        /// one restores the whole struct.
        /// </summary>
        [XmlElement("XmlValue")]
        public string XmlValue { 
            get { return this.getAsText(); }
            set { this.legencyFromXmlString(value); }
        }
        /// <summary>
        /// Text is the XML content of the element; setting it parses and replaces value and unit.
        /// </summary>
        [XmlText()]
        public string Text
        {
            get
            {
                return this.getAsText();
            }
            set
            {
                this.setFromText(value);
            }
        }

        #region Operators
        /// <summary>
        /// Casts drop the unit; the number is in whatever unit the value currently holds.
        /// </summary>
        public static explicit operator decimal(UnitValue uval)
        {
            return uval.value;
        }
        public static explicit operator double(UnitValue uval)
        {
            return (double)uval.value;
        }
        /// <summary>
        /// Convert UnitValue to float value
        /// </summary>
        /// <param name="uval"></param>
        /// <returns>float value</returns>
        /// <remarks>
        /// Conversion between double and float is not exact
        /// but often the result seems the expected.
        /// See http://en.wikipedia.org/wiki/Single-precision.
        /// </remarks>
        public static explicit operator float(UnitValue uval)
        {
            return (float)uval.value;
        }
        public static explicit operator int(UnitValue uval)
        {
            // Casting to int truncates toward zero, unlike RoundToInt, which rounds half to even.
            return (int)uval.value;
        }
        /// <summary>
        /// Check if UnitValues has same unit and valuere, keep in mind that uses exact decimal equality comparison
        /// </summary>
        public static bool operator ==(UnitValue v1, UnitValue v2)
        {
            // Compares magnitudes after conversion, so 10Mm == 1Cm is true even though Equals
            // returns false.
            return v1.CompareTo(v2)==0;
        }        
        /// <summary>
        /// Check if UnitValues has same unit and valuere, keep in mind that uses exact decimal equality comparison
        /// </summary>
        public static bool operator !=(UnitValue v1, UnitValue v2)
        {
            return v1.CompareTo(v2)!=0;
        }
        /// <summary>
        /// Compare two unit value automaticaly converting to the same unit and compering size
        /// </summary>
        public static bool operator >(UnitValue v1, UnitValue v2)
        {
            return v1.CompareTo(v2)>0;
        }
        /// <summary>
        /// Compare two unit value automaticaly converting to the same unit and compering size
        /// </summary>
        public static bool operator <(UnitValue v1, UnitValue v2)
        {
            return v1.CompareTo(v2) < 0;
        }
        /// <summary>
        /// Compare two unit value automaticaly converting to the same unit and compering size
        /// </summary>
        public static bool operator >=(UnitValue v1, UnitValue v2)
        {
            return v1.CompareTo(v2) >= 0;
        }
        /// <summary>
        /// Compare two unit value automaticaly converting to the same unit and compering size
        /// </summary>
        public static bool operator <=(UnitValue v1, UnitValue v2)
        {
            return v1.CompareTo(v2) <= 0;
        }
        /// <summary>
        /// Sum in the unit of the left value; the right value is converted to it first
        /// </summary>
        public static UnitValue operator +(UnitValue v1, UnitValue v2)
        {
            return new UnitValue(v1.value + v2.ConvertTo(v1.unit).value, v1.unit);
        }
        /// <summary>
        /// Difference in the unit of the left value; the right value is converted to it first
        /// </summary>
        public static UnitValue operator -(UnitValue v1, UnitValue v2)
        {
            return new UnitValue(v1.value - v2.ConvertTo(v1.unit).value, v1.unit);
        }
        /// <summary>
        /// Adds a number given in the unit of the value
        /// </summary>
        public static UnitValue operator +(UnitValue v1, decimal v2)
        {
            return new UnitValue(v1.value + v2, v1.unit);
        }
        /// <summary>
        /// Subtracts a number given in the unit of the value
        /// </summary>
        public static UnitValue operator -(UnitValue v1, decimal v2)
        {
            return new UnitValue(v1.value - v2, v1.unit);
        }
        public static UnitValue operator *(decimal factor, UnitValue v)
        {
            return new UnitValue(factor * v.value, v.unit);
        }
        public static UnitValue operator *(UnitValue v, decimal factor)
        {
            return new UnitValue(v.value * factor, v.unit);
        }
        #endregion

        /// <summary>
        /// Zero millimetres, the same as a default UnitValue
        /// </summary>
        public static UnitValue Empty { get { return new UnitValue(0, Unit.Mm); } }

        #region Static utility methods
        /// <summary>
        /// Create UnitValue in Millimeter
        /// </summary>
        public static UnitValue Mm(decimal value)
        {
            return new UnitValue(value, Unit.Mm);
        }
        /// <summary>
        /// Create UnitValue in Centimeter
        /// </summary>
        public static UnitValue Cm(decimal value)
        {
            return new UnitValue(value,Unit.Cm);
        }
        /// <summary>
        /// Create UnitValue in Inches
        /// </summary>
        public static UnitValue Inches(decimal value)
        {
            return new UnitValue(value, Unit.Inch);
        }
        /// <summary>
        /// Create UnitValue in Inches
        /// </summary>
        public static UnitValue HoundredOfInches(decimal value)
        {
            return new UnitValue(value, Unit.HundredOfInch);
        }
        /// <summary>
        /// Create UnitValue in pixels
        /// </summary>
        public static UnitValue Pixels(decimal value, decimal dpiResolution)
        {
            return new UnitValue(value, Unit.Pixels(dpiResolution));
        }

        /// <summary>
        /// Return an integer value representation for the selected value.
        /// NOTE, the decimal part is ignored
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int RoundToInt(decimal value)
        {
            return Convert.ToInt32(decimal.Round(value,MidpointRounding.ToEven));
        }
        #endregion

    }
}
