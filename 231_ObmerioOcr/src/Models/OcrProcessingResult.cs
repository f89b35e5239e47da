namespace Obmerio.Ocr.Models;

/// <summary>
/// The recognized text together with the document model a parser built from it.
/// </summary>
public sealed class OcrProcessingResult<TDocument> where TDocument : OcrDocument
{
    public string DocumentType { get; init; } = string.Empty;

    public TDocument Document { get; init; } = null!;

    public OcrTextResult TextResult { get; init; } = null!;

    public IReadOnlyDictionary<string, string> Metadata { get; init; } = new Dictionary<string, string>();
}
