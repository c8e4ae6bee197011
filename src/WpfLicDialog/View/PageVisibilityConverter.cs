using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WpfLicDialog.View
{
    /// <summary>
    /// Shows an element only while the bound page equals the page named by the parameter.
    /// </summary>
    public class PageVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.ToString() == (string)parameter ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
