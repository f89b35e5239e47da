// Stand-in for MimeTypeMap (not served here): maps a file name's extension to its MIME type.
// The callers use it without a using, so it stands in the global namespace; the table itself is
// the served MimeTypes source package (generated from mime-db).

/// <summary>File extension to MIME type lookup.</summary>
public static class MimeTypeMap
{
    /// <summary>The MIME type of the file name's extension (or of a bare extension such as ".pdf");
    /// application/octet-stream when the extension is unknown.</summary>
    public static string GetMimeType(string str)
    {
        ArgumentNullException.ThrowIfNull(str);
        return MimeTypeMapping.MimeTypes.GetMimeType(str);
    }
}
