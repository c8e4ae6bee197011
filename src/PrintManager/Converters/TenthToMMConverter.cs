/*
 * Converts a nullable count of tenths of a millimetre into a decimal number of millimetres, one
 * way only.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace PrintManager.Converters
{
    public class TenthToMMConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value returns null. A boxed value that is not an int makes this cast throw.
            var val = (int?)value;
            if (val == null)
                return null;

            const double OneMMInTenthOfMM = 10;
            // Divides by 10, the number of tenths in a millimetre, so 508 gives 50.8.
            return System.Convert.ToDecimal(val.Value / OneMMInTenthOfMM);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
