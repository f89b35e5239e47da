using System;
using System.Globalization;
using System.Windows.Data;

namespace Obmerio.HtmlHelp.Wpf.Converters;

/// <summary>
/// Converts the sidebar-visible flag into a grid column.
/// </summary>
public sealed class ShowSidebarGridColumnConverter : IValueConverter
{
    /// <inheritdoc />
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // Null and non-bool values count as a hidden sidebar.
        var showSidebar = value as bool? ?? false;
        // Used with the span converter: shown gives column 2 with span 1, hidden gives column 0
        // with span 3.
        return showSidebar ? 2 : 0;
    }

    /// <inheritdoc />
    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
