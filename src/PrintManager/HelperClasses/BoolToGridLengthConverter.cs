using System;
using System.Windows;
using System.Windows.Data;

namespace PrintManager.HelperClasses
{
    public class BoolToGridLengthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var paramString = parameter as string;
            if (paramString == null)
                return DependencyProperty.UnsetValue;

            var values = paramString.Split(new[] { ';' });

            return (bool)value ? ParseGridLength(values[0], new GridLength(1, GridUnitType.Star)) : ParseGridLength(values[1], new GridLength(1, GridUnitType.Auto));
        }

        private static GridLength ParseGridLength(string value, GridLength defaultValue)
        {
            try
            {
                if (value == "*")
                    return new GridLength(1, GridUnitType.Star);
                else if (value == "Auto")
                    return new GridLength(1, GridUnitType.Auto);
                var d = Double.Parse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                return new GridLength(d, GridUnitType.Pixel);
            }
            catch
            {
                return defaultValue;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
