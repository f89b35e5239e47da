using Obmerio.FraudProtection.Abstractions;

namespace Obmerio.FraudProtection.Http.Dto;

/// <summary>
/// Data transfer object for <see cref="FraudEntry"/> used by the HTTP API.
/// </summary>
public sealed class FraudEntryDto
{
    /// <summary>Full name of the person, organisation, or other entity.</summary>
    public string? FullName { get; set; }

    /// <summary>National identifier (TCKN, PESEL, CPF).</summary>
    public string? NationalId { get; set; }

    /// <summary>Tax identifier for local legal compliance.</summary>
    public string? TaxNumber { get; set; }

    /// <summary>Phone number used for fraud correlation.</summary>
    public string? PhoneNumber { get; set; }

    /// <summary>Card or IBAN number linked to the fraud attempt.</summary>
    public string? CardNumber { get; set; }

    /// <summary>Application-defined identifier.</summary>
    public string? AppId { get; set; }

    /// <summary>Free-form notes describing the fraud.</summary>
    public string? Notes { get; set; }

    /// <summary>Supporting documents (passport scans, driver licenses, utility bills, etc.).</summary>
    public List<FraudDocumentDto> Documents { get; set; } = new();

    /// <summary>Timestamp when the entry was added.</summary>
    public DateTime AddedAt { get; set; }

    /// <summary>Optional expiration timestamp; <see langword="null"/> means permanent.</summary>
    public DateTime? ExpiresAt { get; set; }

    /// <summary>Converts this DTO to the domain model.</summary>
    public FraudEntry ToFraudEntry() => new(
        FullName: FullName,
        NationalId: NationalId,
        TaxNumber: TaxNumber,
        PhoneNumber: PhoneNumber,
        CardNumber: CardNumber,
        AppId: AppId,
        Notes: Notes,
        Documents: Documents.ConvertAll(d => d.ToFraudDocument()),
        AddedAt: AddedAt,
        ExpiresAt: ExpiresAt);
}
