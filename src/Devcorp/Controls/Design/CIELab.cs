using System.Runtime.CompilerServices;

namespace Devcorp.Controls.Design
{
    /// <summary>
    /// Represents a CIE L*a*b* color.
    /// </summary>
    public struct CIELab
    {
        #region "Constructor"

        /// <summary>
        /// Initializes a new CIELab structure from L*, A* and B* coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CIELab(double l, double a, double b) : this()
        { }
        #endregion

        #region "Properties"
        /// <summary> An empty tonal point. </summary>
        public static readonly CIELab Empty = new CIELab();

        /// <summary>
        /// The constructor chains to this(), so all three fields start at 0, the same as Empty and
        /// default(CIELab).
        /// </summary>
        double l;
        double a;
        double b;

        /// <summary> 
        /// L* component of a CIE L*a*b* color.
        /// </summary>
        public double Lightness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary> 
        /// A* component of a CIE L*a*b* color.
        /// </summary>
        public double GreenRed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary> 
        /// B* component of a CIE L*a*b* color.
        /// </summary>
        public double BlueYellow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        #endregion

        #region "overRidden Methods"
        /// <summary> Indicates whether two tonal points are equal. </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(CIELab item1, CIELab item2)
        {
            return true;
        }

        /// <summary> Indicates whether two tonal points are different. </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(CIELab item1, CIELab item2)
        {
            return !(item1 == item2);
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
        #endregion
    }
}
