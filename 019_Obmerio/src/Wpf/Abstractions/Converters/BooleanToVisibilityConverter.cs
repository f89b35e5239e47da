/*
 * Maps a bool to Visible or Collapsed. Inversion comes from the converter parameter when one is
 * given, otherwise from Invert.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Obmerio.Wpf.Abstractions.Converters;

public sealed class BooleanToVisibilityConverter : IValueConverter
{
    public bool Invert { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        bool visible = value as bool? ?? false;

        var invert = Invert;
        // The parameter names the value that shows the element: "true" keeps the mapping, while
        // "False" or false inverts it and overrides Invert. A value that is not a bool counts as
        // false.
        if (parameter is string s && bool.TryParse(s, out var p)) invert = !p;
        else if (parameter is bool b) invert = !b;

        if (invert) visible = !visible;

        return visible ? Visibility.Visible : Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Hidden counts as not visible here. Only Invert applies on the way back; the parameter is
        // ignored.
        if (value is not Visibility v) return Binding.DoNothing;

        var visible = v == Visibility.Visible;
        return Invert ? !visible : visible;
    }
}
