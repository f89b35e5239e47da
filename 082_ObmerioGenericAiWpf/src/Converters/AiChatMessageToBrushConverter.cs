/*
 * Picks a chat message's brush from its text. Text starting with "You:" in any casing gets
 * UserBrush. Everything else, including null, non-string or blank values, gets AssistantBrush. An
 * unset brush falls back to Transparent.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Obmerio.Generic.Ai.Wpf.Converters
{
    public sealed class AiChatMessageToBrushConverter : IValueConverter
    {
        public System.Windows.Media.Brush? UserBrush { get; set; }
        public System.Windows.Media.Brush? AssistantBrush { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not string text || string.IsNullOrWhiteSpace(text))
                return AssistantBrush ?? Brushes.Transparent;

            // The check is ordinal and ignores case, so "you: hi" also counts as a user message.
            if (text.StartsWith("You:", StringComparison.OrdinalIgnoreCase))
                return UserBrush ?? Brushes.Transparent;

            return AssistantBrush ?? Brushes.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
