/*
 * Shows an element only while a send is in progress and its bound text exactly equals the pending
 * message. The values are read by position: candidate text, sending flag, then pending text. A
 * missing or mistyped entry counts as null or false.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Obmerio.Generic.Ai.Wpf.Converters;

public sealed class AiChatPendingMessageVisibilityConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        string? candidate = values.Length > 0 ? values[0] as string : null;
        bool isSending = values.Length > 1 && values[1] is bool sending && sending;
        string? pending = values.Length > 2 ? values[2] as string : null;

        if (!isSending)
            return Visibility.Collapsed;

        if (string.IsNullOrWhiteSpace(candidate) || string.IsNullOrWhiteSpace(pending))
            return Visibility.Collapsed;

        // The comparison is ordinal, so "Hi" and "hi" differ and the element stays collapsed.
        return string.Equals(candidate, pending, StringComparison.Ordinal)
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
