using System.Text.Json;

namespace Obmerio.Ocr.Models;

/// <summary>
/// Base of every document model a parser returns: the parser's document type and the recognized text.
/// </summary>
public abstract class OcrDocument
{
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web) { WriteIndented = true };

    public string DocumentType { get; init; } = string.Empty;

    public string RawText { get; init; } = string.Empty;

    /// <summary>
    /// Serializes the runtime type, so the fields of the derived document are included.
    /// </summary>
    public string ToJson() => JsonSerializer.Serialize(this, GetType(), JsonOptions);
}
