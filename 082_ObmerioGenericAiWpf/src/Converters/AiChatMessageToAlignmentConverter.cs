/*
 * Maps a chat message string to a horizontal alignment: text starting with "You:", compared
 * case-insensitively, goes right, and everything else, including null or blank values, goes left.
 * Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Obmerio.Generic.Ai.Wpf.Converters;

public sealed class AiChatMessageToAlignmentConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var text = value as string;
        if (string.IsNullOrWhiteSpace(text))
            return HorizontalAlignment.Left;

        if (text.StartsWith("You:", StringComparison.OrdinalIgnoreCase))
            return HorizontalAlignment.Right;

        return HorizontalAlignment.Left;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
