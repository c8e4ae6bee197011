/*
 * Represents a range as a pair of unit-tagged bounds that can be converted, rounded, formatted and
 * serialized to XML as From and To elements, with IsEmpty left out of the XML.
 */
using System;
using System.Xml.Serialization;

namespace MelnoLia.Units
{
    public struct UnitArea
    {
        private UnitValue from;
        private UnitValue to;

        public UnitArea(decimal from, decimal to, Unit unit)
        {
            this.from = new UnitValue(from, unit);
            this.to = new UnitValue(to, unit);
        }

        public UnitArea(UnitValue from, UnitValue to)
        {
            this.from = from;
            this.to = to;
        }

        public override string ToString()
        {
            return string.Format("{0},{1} -> {2},{3}", from.Value.ToString("F4"), from.Unit.Symbol, to.Value.ToString("F4"), to.Unit.Symbol);
        }

        public UnitArea ConvertTo(Unit newUnit)
        {

            // Each bound converts from its own unit, so an area whose bounds carry different units
            // comes back with both in newUnit.
            decimal newFrom = from.ConvertTo(newUnit).Value;
            decimal newTo = to.ConvertTo(newUnit).Value;

            return new UnitArea(from:newFrom, to:newTo, unit:newUnit);
        }


        public UnitArea Round(int decimals=0)
        {
            // Math.Round on decimal rounds halves to even by default: 2.5 becomes 2 and 3.5
            // becomes 4; decimals outside 0 to 28 throws.
            var rFrom = new UnitValue(Math.Round(from.Value, decimals), from.Unit);
            var rTo = new UnitValue(Math.Round(to.Value, decimals), to.Unit);
            return new UnitArea(rFrom, rTo);
        }

        
        [XmlElement("From")]
        public UnitValue From
        {
            get { return from; }
            set { from = value; }
        }

        [XmlElement("To")]
        public UnitValue To
        {
            get { return to; }
            set { to = value; }
        }

        [XmlIgnore]
        public bool IsEmpty { get { return from.Equals(UnitValue.Empty) && to.Equals(UnitValue.Empty); } }

        /// <summary>
        /// Builds a new value on each read; IsEmpty is true only when both bounds equal
        /// UnitValue.Empty.
        /// </summary>
        public static UnitArea Empty { get { return new UnitArea(UnitValue.Empty, UnitValue.Empty); } }
    }
}
