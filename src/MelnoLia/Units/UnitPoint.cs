using System.Xml.Serialization;

namespace MelnoLia.Units
{
    /// <summary>
    /// Represent a point in coordinates
    /// </summary>
    public struct UnitPoint
    {
        private UnitValue x;
        private UnitValue y;
        /// <summary>
        /// Define a new UnitPoint
        /// </summary>
        /// <param name="x">Horizontal coordinate</param>
        /// <param name="y">Vertical cordinate</param>
        /// <param name="unit">The unit of measure of the coordinate</param>
        public UnitPoint(decimal x, decimal y, Unit unit)
        {
            this.x = new UnitValue(x, unit);
            this.y = new UnitValue(y, unit);
        }
        /// <summary>
        /// Define a new UnitPoint
        /// </summary>
        /// <param name="x">Horizontal coordinate</param>
        /// <param name="y">Vertical cordinate</param>
        public UnitPoint(UnitValue x, UnitValue y)
        {
            this.x = x;
            this.y = y;
        }
        /// <summary>
        /// Return a new point same as this but with coordinates converted to a new unit of measure
        /// </summary>
        /// <param name="newUnit">The new unit if measure</param>
        /// <returns></returns>
        public UnitPoint ConvertTo(Unit newUnit)
        {
            // Each coordinate converts on its own, so a mixed-unit point becomes uniform in
            // newUnit.
            return new UnitPoint(x.ConvertTo(newUnit), y.ConvertTo(newUnit));
        }
        public static explicit operator System.Drawing.Point(UnitPoint point)
        {
            // Each coordinate rounds half to even; the unit is dropped.
            return new System.Drawing.Point(point.x.RoundToInt(), point.y.RoundToInt());
        }
        /// <summary>
        /// Zero position in mm
        /// </summary>
        /// <returns></returns>
        public static UnitPoint ZeroMM()
        {
            return new UnitPoint(UnitValue.Mm(0), UnitValue.Mm(0));
        }
        /// <summary>
        /// Zero position in Inch
        /// </summary>
        /// <returns></returns>
        public static UnitPoint ZeroInch()
        {
            return new UnitPoint(UnitValue.Inches(0), UnitValue.Inches(0));
        }
        /// <summary>
        /// Zero position in the specified unit
        /// </summary>
        /// <returns></returns>
        public static UnitPoint Zero(Unit unit)
        {
            // Zero converts to zero in any unit except pixels, where the target dpi multiplies 0
            // and still gives 0.
            return new UnitPoint(UnitValue.Inches(0).ConvertTo(unit), UnitValue.Inches(0).ConvertTo(unit));
        }
        /// <summary>
        /// Round the value of the UnitPoint to a number of decimals
        /// </summary>
        /// <param name="decimals">Decimals too keep during rounding</param>
        /// <returns>A new UnitPoint with the value of the coordinates rounded</returns>
        public UnitPoint Round(int decimals = 0)
        {
            return new UnitPoint(X.Round(decimals), Y.Round(decimals));
        }



        /// <summary>
        /// Horizontal coordinate X
        /// </summary>
        [XmlElement("X")]
        public UnitValue X { get { return x; } set { x = value; } }
        /// <summary>
        /// Vertical coordinate Y
        /// </summary>
        [XmlElement("Y")]
        public UnitValue Y { get { return y; } set { y = value; } }
        /// <summary>
        /// Offset the point by some X and Y
        /// </summary>
        public UnitPoint OffsetBy(decimal offX, decimal offY)
        {
            // Offsets are in X's unit and the result uses X's unit for both coordinates; a Y in
            // another unit loses its unit here.
            return new UnitPoint(x.Value + offX, y.Value + offY, x.Unit);
        }

        /// <summary>
        /// Both coordinates are equal after conversion to one unit
        /// </summary>
        public static bool operator ==(UnitPoint p1, UnitPoint p2)
        {
            return p1.x == p2.x && p1.y == p2.y;
        }
        public static bool operator !=(UnitPoint p1, UnitPoint p2)
        {
            return !(p1 == p2);
        }

        public override string ToString()
        {
            return x.ToString() + "," + y.ToString();
        }
        /// <summary>
        /// Convert the UnitValue to string for a specific valueFormat, i.e: "0.00"
        /// </summary>
        /// <param name="valueFormat"></param>
        /// <returns></returns>
        public string ToString(string valueFormat)
        {
            // Uses the current culture and omits units, so the result is display text only.
            return ((decimal)x).ToString(valueFormat) + "," + ((decimal)y).ToString(valueFormat);
        }
        public string ToString(int precision)
        {
            return ((decimal)x).ToString("F"+precision) + "," + ((decimal)y).ToString("F" + precision);
        }

    }
}
