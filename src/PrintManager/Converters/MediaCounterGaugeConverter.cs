/*
 * Maps an integer media count to an integer gauge value through fixed thresholds. Counts of 44 to
 * 47, 34 or less, and 68 to 374 give 0.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace PrintManager.Converters
{
    public class MediaCounterGaugeConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            const int MAX = 375;
            const int MIN = 28;
            const int ONE_IMAGE_MAX_THRESHOLD = 67;
            const int ONE_IMAGE_MIN_THRESHOLD = 47;
            const int TWO_IMAGE_MIN_THRESHOLD = 34;

            // The value must be a boxed int, or the cast throws. Counts of 375 or more give (value
            // - 67) / 308, so 375 gives 1. Counts of 35 to 43 and 48 to 67 give (value - 28) / 19,
            // so 48 gives 1 and 66 gives 2.
            if ((int)value <= ONE_IMAGE_MIN_THRESHOLD && (int)value > ONE_IMAGE_MIN_THRESHOLD - 4)
                return 0;
            else if ((int)value <= TWO_IMAGE_MIN_THRESHOLD)
                return 0;
            else if ((int)value >= MAX)
                return ((int)value - ONE_IMAGE_MAX_THRESHOLD) / (MAX - ONE_IMAGE_MAX_THRESHOLD);
            else if ((int)value <= ONE_IMAGE_MAX_THRESHOLD)
                return ((int)value - MIN) / (ONE_IMAGE_MIN_THRESHOLD - MIN);

            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
