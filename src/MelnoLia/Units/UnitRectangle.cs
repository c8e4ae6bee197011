namespace MelnoLia.Units
{
    /// <summary>
    /// A rectangle given by its top-left corner and its size.
    /// </summary>
    public struct UnitRectangle
    {
        private UnitPoint location;
        private UnitPoint size;

        public UnitRectangle(UnitPoint location, UnitPoint size)
        {
            this.location = location;
            this.size = size;
        }

        public UnitPoint Location { get { return location; } set { location = value; } }
        public UnitPoint Size { get { return size; } set { size = value; } }
        public UnitValue X { get { return location.X; } }
        public UnitValue Y { get { return location.Y; } }
        public UnitValue Width { get { return size.X; } }
        public UnitValue Height { get { return size.Y; } }

        public UnitRectangle ConvertTo(Unit newUnit)
        {
            return new UnitRectangle(location.ConvertTo(newUnit), size.ConvertTo(newUnit));
        }

        public override string ToString()
        {
            return location.ToString() + " " + size.ToString();
        }
    }
}
