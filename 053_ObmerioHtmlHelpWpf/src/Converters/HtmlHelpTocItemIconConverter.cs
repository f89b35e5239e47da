/*
 * Picks the TOC icon URI from a two-value multi-binding, the TOCItem and its expanded flag. Nodes
 * with children get the closed or half-open book, nodes with a non-blank Local get the page or
 * open page, and anything else gets the plain page icon.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Obmerio.HtmlHelp.Wpf.Converters;

/// <summary>
/// Chooses TOC item icons based on node shape and expansion state.
/// </summary>
public sealed class HtmlHelpTocItemIconConverter : IMultiValueConverter
{
    private static readonly Uri RedBookIcon = new("pack://application:,,,/Obmerio.HtmlHelp.Wpf;component/assets/icons/redbook.svg", UriKind.Absolute);
    private static readonly Uri RedBookHalfOpenIcon = new("pack://application:,,,/Obmerio.HtmlHelp.Wpf;component/assets/icons/redbookhalfopen.svg", UriKind.Absolute);
    private static readonly Uri HtmlPageIcon = new("pack://application:,,,/Obmerio.HtmlHelp.Wpf;component/assets/icons/htmlpage.svg", UriKind.Absolute);
    private static readonly Uri HtmlPageOpenIcon = new("pack://application:,,,/Obmerio.HtmlHelp.Wpf;component/assets/icons/htmlpageopen.svg", UriKind.Absolute);

    /// <inheritdoc />
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        // Too few bound values yield an empty string instead of a Uri.
        if (values is null || values.Length < 2)
        {
            return string.Empty;
        }

        var item = values[0] as TOCItem;
        // A value that is not a bool counts as collapsed.
        var isExpanded = values[1] is bool boolValue && boolValue;
        // A null or non-TOCItem first value makes this false, so it ends at the plain page icon.
        var hasChildren = item?.Children?.Count > 0;
        var hasLocal = !string.IsNullOrWhiteSpace(item?.Local);
        // Children are checked first, so a node with both children and a Local still shows a book.
        if (hasChildren)
        {
            return isExpanded ? RedBookHalfOpenIcon : RedBookIcon;
        }

        if (hasLocal)
        {
            return isExpanded ? HtmlPageOpenIcon : HtmlPageIcon;
        }

        return HtmlPageIcon;
    }

    /// <inheritdoc />
    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
