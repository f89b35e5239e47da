namespace Obmerio.HtmlHelp.Wpf.Internal;

/// <summary>
/// Tells help-file links that leave the document from those inside it, and turns an inside link into the path the
/// views append to http://chm.local/{documentId}/.
/// </summary>
internal static class HtmlHelpUrlHelper
{
    private static readonly string[] ExternalSchemes = ["http", "https", "ftp", "mailto"];

    /// <summary>True for an absolute http, https, ftp or mailto address.</summary>
    public static bool IsExternalUrl(string? url) =>
        !string.IsNullOrWhiteSpace(url)
        && Uri.TryCreate(url.Trim(), UriKind.Absolute, out var uri)
        && ExternalSchemes.Contains(uri.Scheme, StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// A link inside the document as a relative path: a "file.chm::" prefix (ms-its:, mk:@MSITStore:) is dropped,
    /// backslashes become slashes and leading slashes go, e.g. "ms-its:a.chm::/html\intro.htm" gives "html/intro.htm".
    /// </summary>
    public static string NormalizeLocalPath(string? local)
    {
        if (string.IsNullOrWhiteSpace(local)) return string.Empty;

        var path = local.Trim();
        var storageSeparator = path.IndexOf("::", StringComparison.Ordinal);
        if (storageSeparator >= 0)
            path = path[(storageSeparator + 2)..];

        return path.Replace('\\', '/').TrimStart('/');
    }

    /// <summary>The document's default topic as a relative path, or null when it has none.</summary>
    public static string? TryExtractLocalFromDefaultTopic(string? defaultTopicUrl)
    {
        var local = NormalizeLocalPath(defaultTopicUrl);
        return local.Length == 0 ? null : local;
    }
}
