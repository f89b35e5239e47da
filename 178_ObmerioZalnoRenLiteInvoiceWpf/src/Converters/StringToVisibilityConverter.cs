/*
 * Maps a bound value to Visibility for one-way bindings. Null, non-string, empty or
 * whitespace-only values collapse the element, and any other text shows it.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.Converters;

public class StringToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return string.IsNullOrWhiteSpace(value as string) ? Visibility.Collapsed : Visibility.Visible;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
