namespace Obmerio.Ocr.Models;

/// <summary>
/// Fields read from the front side of a Turkish identity card.
/// </summary>
public sealed class TurkishIdentityOcrDocument : OcrDocument
{
    public string? IdentityNumber { get; init; }
    public string? FirstName { get; init; }
    public string? LastName { get; init; }
    public string? BirthDate { get; init; }
    public string? Gender { get; init; }
    public string? DocumentNumber { get; init; }
    public string? Nationality { get; init; }
    public string? ExpirationDate { get; init; }
}
