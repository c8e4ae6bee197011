/*
 * Multiplies both sides of a WPF Size by one factor.
 */
using System.Windows;

namespace MelnoLia.Extensions
{
    public static class GraphicsEx
    {
        public static Size Scale(
            this Size size, double scale)
        {
            // For example, 100 by 50 at scale 1.5 gives 150 by 75; a negative product makes the
            // Size constructor throw ArgumentException.
            return new Size(size.Width*scale, size.Height*scale);
        }
    }
}
