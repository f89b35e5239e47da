using System;
using System.Globalization;
using System.Windows.Data;

namespace Obmerio.HtmlHelp.Wpf.Converters;

/// <summary>
/// Converts the sidebar-visible flag into a grid column span.
/// </summary>
public sealed class ShowSidebarGridColumnSpanConverter : IValueConverter
{
    /// <inheritdoc />
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // Null and non-bool values count as a hidden sidebar.
        var showSidebar = value as bool? ?? false;
        // Hidden gives span 3 from column 0 across all three columns; shown gives span 1 in column
        // 2.
        return showSidebar ? 1 : 3;
    }

    /// <inheritdoc />
    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
