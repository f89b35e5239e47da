/*
 * Comma and Semicolon become their punctuation characters, Tab and Custom show their own names,
 * any other value shows its ToString text, and null shows as an empty string. Converting back is a
 * no-op that returns Binding.DoNothing.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Obmerio.Importing.Wpf.UI.Converters;

/// <summary>
/// Converts delimiter keys (Comma/Semicolon/Tab/Custom) to a user-friendly display string.
/// </summary>
public sealed class DelimiterKeyToDisplayConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => value switch
        {
            "Comma" => ",",
            "Semicolon" => ";",
            "Tab" => "Tab",
            "Custom" => "Custom",
            _ => value?.ToString() ?? string.Empty
        };

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => Binding.DoNothing;
}
