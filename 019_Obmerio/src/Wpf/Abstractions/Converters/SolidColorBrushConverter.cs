/*
 * Binding converter that turns a Color or a colour string into a new SolidColorBrush, and a
 * SolidColorBrush back into its Color. Any other input returns Binding.DoNothing, which leaves the
 * binding target unchanged.
 */
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Obmerio.Wpf.Abstractions.Converters;

public sealed class SolidColorBrushConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is Color color)
        {
            return new SolidColorBrush(color);
        }

        if (value is string text)
        {
            // A string such as "#FF0000" becomes a red brush; a FormatException from an
            // unparseable string is caught and falls through to DoNothing.
            try
            {
                var parsed = ColorConverter.ConvertFromString(text);
                if (parsed is Color parsedColor)
                {
                    return new SolidColorBrush(parsedColor);
                }
            }
            catch (FormatException)
            {
            }
        }

        return Binding.DoNothing;
    }

    public object ConvertBack(object? value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is SolidColorBrush brush)
        {
            return brush.Color;
        }

        return Binding.DoNothing;
    }
}
