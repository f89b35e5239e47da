/*
 * Holds fields read from an identity card, with a confidence score, an identity-number validity
 * flag and the raw OCR text, which defaults to empty.
 */
namespace Obmerio.Ocr.Models;

public sealed class IdentityCard
{
    public string? IdentityNumber { get; init; }
    public string? FirstName { get; init; }
    public string? LastName { get; init; }
    public string? BirthDate { get; init; }
    public string? Gender { get; init; }
    public string? DocumentNumber { get; init; }
    public string? Nationality { get; init; }
    public string? ExpirationDate { get; init; }
    public float Confidence { get; init; }
    public bool IsValidIdentityNumber { get; init; }
    public string RawText { get; init; } = string.Empty;
}
