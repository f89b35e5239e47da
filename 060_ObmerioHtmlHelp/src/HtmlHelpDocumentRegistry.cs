using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;

namespace Obmerio.HtmlHelp;

/// <summary>
/// The open help documents by id, so that requests to http://chm.local/{id}/... are served from the right file.
/// </summary>
public static class HtmlHelpDocumentRegistry
{
    private static readonly ConcurrentDictionary<string, HtmlHelpDocument> Documents = new(StringComparer.OrdinalIgnoreCase);

    public static void Register(string documentId, HtmlHelpDocument document)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(documentId);
        ArgumentNullException.ThrowIfNull(document);
        Documents[documentId] = document;
    }

    public static void Unregister(string documentId) => Documents.TryRemove(documentId, out _);

    public static bool TryGet(string documentId, [NotNullWhen(true)] out HtmlHelpDocument? document) =>
        Documents.TryGetValue(documentId, out document);
}
