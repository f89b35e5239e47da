/*
 * OCR document model for identity data carrying name, date and document fields.
 */
namespace Obmerio.Ocr.Models;

public sealed class IdentityOcrDocument : OcrDocument
{
    public string? ForeignerIdentityNumber { get; init; }
    /// <summary>
    /// Read-only alias that returns whatever ForeignerIdentityNumber holds.
    /// </summary>
    public string? IdentityNumber => ForeignerIdentityNumber;
    public string? FirstName { get; init; }
    public string? LastName { get; init; }
    public string? BirthDate { get; init; }
    public string? DocumentNumber { get; init; }
    public string? Nationality { get; init; }
}
