namespace MelnoLia.Units
{
    /// <summary>
    /// Definition of the unit of measure
    /// </summary>
    public struct Unit
    {
        /// <summary>
        /// Array of the unit symbols
        /// </summary>
        public static readonly string[] UnitSymbols = new string[] { "Mm", "Cm", "Inch", "Px", "Hi" };
        /// <summary>
        /// Array of the decimal precision for the unit
        /// </summary>
        public static readonly int[] DefPrecision = new int[] { 1, 2, 2, 0, 0 };

        private readonly UnitKind kind;
        private readonly decimal dpiResolution;

        /// <summary>
        /// Millimiters unit
        /// </summary>
        public static readonly Unit Mm = new Unit(UnitKind.Mm);
        /// <summary>
        /// Centimeters unit
        /// </summary>
        public static readonly Unit Cm = new Unit(UnitKind.Cm);
        /// <summary>
        /// Inches
        /// </summary>
        public static readonly Unit Inch = new Unit(UnitKind.Inch);
        /// <summary>
        /// Hundredth of an inch
        /// </summary>
        public static readonly Unit HundredOfInch = new Unit(UnitKind.HundredOfInch);
        /// <summary>
        /// Generally used for dpi or pixels size
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="dpiResolution"></param>
        public Unit(UnitKind kind, decimal dpiResolution=0)
        {
            this.kind = kind;
            this.dpiResolution = dpiResolution;
        }
        /// <summary>
        /// Any unrecognised symbol, including null, becomes Pixels; the pixel symbol itself is
        /// never compared.
        /// </summary>
        public Unit(string unitSymbol, decimal dpiResolution=0)
        {
            this.dpiResolution = dpiResolution;
            if (unitSymbol == UnitSymbols[(int)UnitKind.Mm])
                kind = UnitKind.Mm;
            else if (unitSymbol == UnitSymbols[(int)UnitKind.Cm])
                kind = UnitKind.Cm;
            else if (unitSymbol == UnitSymbols[(int)UnitKind.Inch])
                kind = UnitKind.Inch;
            else if (unitSymbol == UnitSymbols[(int)UnitKind.HundredOfInch])
                kind = UnitKind.HundredOfInch;
            else
                kind = UnitKind.Pixels;
        }
        /// <summary>
        /// Only pixel units carry a resolution; other kinds are returned unchanged.
        /// </summary>
        public Unit Dpi(decimal newDpiResolution)
        {
            if (Kind == UnitKind.Pixels)
                return new Unit(UnitKind.Pixels, newDpiResolution);
            else
                return this;
        }
        /// <summary>
        /// Value in this unit
        /// </summary>
        public UnitValue CreateFromDecimal(decimal value)
        {
            return new UnitValue(value, this);
        }
        /// <summary>
        /// Tag for the unit
        /// </summary>
        public UnitKind Kind { get { return kind; } }
        /// <summary>
        /// Symbol of the unit, can be one of the following:
        /// "Mm", "Cm", "Inch", "Px", "Hi"
        /// </summary>
        public string Symbol { get { return UnitSymbols[(int)kind]; } }
        /// <summary>
        /// Defualt rounding for user output
        /// </summary>
        public int DefaultPrecision { get { return DefPrecision[(int)kind]; } }

        public decimal DpiResolution { get { return dpiResolution; } }
  
        public override string ToString()
        {
            return Symbol;
        }
        public override bool Equals(object obj)
        {
            if (obj is Unit)
                return kind == ((Unit)obj).kind && dpiResolution == ((Unit)obj).dpiResolution;
            else
                return base.Equals(obj);
        }
        public bool Equals(Unit sec)
        {
            // Unlike the == operator, this also compares dpi resolution.
            return kind == sec.kind && dpiResolution == sec.dpiResolution;
        }
        /// <summary>
        /// Internatioanl standard for measure (Centimeters)
        /// </summary>
        public static Unit SystemDefault
        {
            get { return Cm; }
        }
        /// <summary>
        /// Pixels, the dpi resolution of the output or source can be optionally specified
        /// </summary>
        /// <param name="dpiResolution"></param>
        /// <returns></returns>
        public static Unit Pixels(decimal dpiResolution = 0)
        {
            return new Unit(UnitKind.Pixels, dpiResolution);
        }
        /// <summary>
        /// Check if the type of the unit is the same
        /// </summary>
        public static bool operator == (Unit a, Unit b)
        {
            // Compares only the kind: Pixels at 150 dpi == Pixels at 300 dpi is true, while Equals
            // returns false.
            return a.Kind==b.Kind;
        }
        /// <summary>
        /// Check if the type of the unit is different
        /// </summary>
        public static bool operator != (Unit a, Unit b)
        {
            return a.Kind != b.Kind;
        }
    }
}
