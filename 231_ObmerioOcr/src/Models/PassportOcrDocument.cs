namespace Obmerio.Ocr.Models;

/// <summary>
/// Fields read from a passport data page, with the machine readable zone when found.
/// </summary>
public sealed class PassportOcrDocument : OcrDocument
{
    public string? PassportNumber { get; init; }
    public string? FirstName { get; init; }
    public string? LastName { get; init; }
    public string? Nationality { get; init; }
    public string? BirthDate { get; init; }
    public string? ExpirationDate { get; init; }
    public string? Mrz { get; init; }
}
