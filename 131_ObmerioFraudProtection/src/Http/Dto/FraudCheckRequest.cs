namespace Obmerio.FraudProtection.Http.Dto;

/// <summary>
/// Payload sent to the remote API to check whether an entry is blacklisted.
/// </summary>
public sealed class FraudCheckRequest
{
    /// <summary>National identifier (TCKN, PESEL, CPF, etc.).</summary>
    public string? NationalId { get; set; }

    /// <summary>Tax identifier.</summary>
    public string? TaxNumber { get; set; }

    /// <summary>Phone number.</summary>
    public string? PhoneNumber { get; set; }

    /// <summary>Card/IBAN number.</summary>
    public string? CardNumber { get; set; }

    /// <summary>Application-defined identifier.</summary>
    public string? AppId { get; set; }
}
