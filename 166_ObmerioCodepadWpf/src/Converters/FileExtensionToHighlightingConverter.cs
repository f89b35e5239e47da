/*
 * Maps a file extension string to an AvalonEdit syntax-highlighting definition for use in WPF
 * bindings, where null means no highlighting. The input is trimmed, lower-cased and given a
 * leading dot, so "CS", " .cs " and ".cs" resolve the same way. Conversion back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using ICSharpCode.AvalonEdit.Highlighting;

namespace Obmerio.Codepad.Wpf.Converters;

/// <summary>根据文件扩展名返回语法高亮定义的值转换器。</summary>
public sealed class FileExtensionToHighlightingConverter : IValueConverter
{
    /// <inheritdoc />
    public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var ext = (value as string)?.Trim().ToLowerInvariant();
        if (string.IsNullOrWhiteSpace(ext)) return null;
        // Example: "json" becomes ".json" and maps to the JavaScript definition.
        if (!ext.StartsWith(".", StringComparison.Ordinal)) ext = "." + ext;

        return ext switch
        {
            ".cs" => HighlightingManager.Instance.GetDefinition("C#"),
            ".ts" or ".js" or ".json" => HighlightingManager.Instance.GetDefinition("JavaScript"),
            ".xml" or ".xaml" or ".repx" or ".layx" => HighlightingManager.Instance.GetDefinition("XML"),
            ".html" or ".htm" => HighlightingManager.Instance.GetDefinition("HTML"),
            ".sql" => HighlightingManager.Instance.GetDefinition("SQL"),
            _ => null,
        };
    }

    /// <inheritdoc />
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
