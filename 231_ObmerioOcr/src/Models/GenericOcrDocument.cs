namespace Obmerio.Ocr.Models;

/// <summary>
/// Generic OCR document for business forms, identity cards, passports, invoices, receipts, or any other structured document.
/// </summary>
public sealed class GenericOcrDocument : OcrDocument
{
    /// <summary>
    /// Gets custom extracted fields.
    /// </summary>
    public IReadOnlyDictionary<string, string> Fields { get; init; } =
        new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
}
