using System;
using System.Windows;
using System.Windows.Data;

namespace PrintManager.HelperClasses
{
    public class BoolToDoubleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var paramString = parameter as string;
            if (paramString == null)
                return DependencyProperty.UnsetValue;

            var values = paramString.Split(new[] { ';' });

            return (bool)value ? Double.Parse(values[0]) : Double.Parse(values[1]);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
