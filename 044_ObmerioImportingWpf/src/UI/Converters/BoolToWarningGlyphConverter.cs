/*
 * Turns a bound true value into a warning glyph and anything else, including false or null, into
 * an empty string; converting back leaves the source unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Obmerio.Importing.Wpf.UI.Converters;

public sealed class BoolToWarningGlyphConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => value is bool b && b ? "⚠" : string.Empty;

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => Binding.DoNothing;
}
