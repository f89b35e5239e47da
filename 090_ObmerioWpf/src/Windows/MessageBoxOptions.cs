/*
 * Shares one routine for sizing and placing the HTML, Markdown and RTF message box windows: each
 * box's ApplyOptions unpacks its Options and passes every value to Apply, which assigns only the
 * values that are set.
 */
using System.Windows;

namespace Obmerio.Wpf.Windows;

/// <summary>
/// Copies the set (non-null) values of a message box's Options onto its window; null leaves the window's own value.
/// </summary>
internal static class MessageBoxOptions
{
    public static void Apply(Window wnd, double? width, double? height, double? minWidth, double? minHeight, double? maxWidth, double? maxHeight,
        ResizeMode? resizeMode, SizeToContent? sizeToContent, WindowStartupLocation? startupLocation, Point? location)
    {
        // Each value is assigned on its own; when Width falls outside MinWidth or MaxWidth, WPF
        // layout clamps the window's actual size to those limits.
        if (width is { } w) wnd.Width = w;
        if (height is { } h) wnd.Height = h;
        if (minWidth is { } minW) wnd.MinWidth = minW;
        if (minHeight is { } minH) wnd.MinHeight = minH;
        if (maxWidth is { } maxW) wnd.MaxWidth = maxW;
        if (maxHeight is { } maxH) wnd.MaxHeight = maxH;
        if (resizeMode is { } r) wnd.ResizeMode = r;
        if (sizeToContent is { } s) wnd.SizeToContent = s;
        if (startupLocation is { } l) wnd.WindowStartupLocation = l;
        // An explicit position only takes effect with a manual startup location.
        if (location is { } p)
        {
            // This replaces any StartupLocation assigned just above, e.g. CenterOwner together
            // with Location (100, 50) ends as Manual at Left 100, Top 50.
            wnd.WindowStartupLocation = WindowStartupLocation.Manual;
            wnd.Left = p.X;
            wnd.Top = p.Y;
        }
    }
}

public static partial class HtmlMessageBox
{
    /// <summary>
    /// A null Options leaves every window property at the value it already has.
    /// </summary>
    private static void ApplyOptions(Window wnd, Options? options)
    {
        if (options is { } o) MessageBoxOptions.Apply(wnd, o.Width, o.Height, o.MinWidth, o.MinHeight, o.MaxWidth, o.MaxHeight, o.ResizeMode, o.SizeToContent, o.StartupLocation, o.Location);
    }
}

public static partial class MarkdownMessageBox
{
    private static void ApplyOptions(Window wnd, Options? options)
    {
        if (options is { } o) MessageBoxOptions.Apply(wnd, o.Width, o.Height, o.MinWidth, o.MinHeight, o.MaxWidth, o.MaxHeight, o.ResizeMode, o.SizeToContent, o.StartupLocation, o.Location);
    }
}

public static partial class RtfMessageBox
{
    private static void ApplyOptions(Window wnd, Options? options)
    {
        if (options is { } o) MessageBoxOptions.Apply(wnd, o.Width, o.Height, o.MinWidth, o.MinHeight, o.MaxWidth, o.MaxHeight, o.ResizeMode, o.SizeToContent, o.StartupLocation, o.Location);
    }
}
