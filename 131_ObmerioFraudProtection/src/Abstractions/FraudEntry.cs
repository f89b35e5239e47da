namespace Obmerio.FraudProtection.Abstractions;

/// <summary>
/// Describes a blacklisted entity (corporate, individual, or other) with contact and identification details.
/// </summary>
/// <param name="FullName">Full name of the person, organisation, or other entity being flagged.</param>
/// <param name="NationalId">National identifier (TCKN, PESEL, CPF, etc.).</param>
/// <param name="TaxNumber">Tax identifier used for local legal compliance.</param>
/// <param name="PhoneNumber">Telephone number that was used in the fraudulent activity.</param>
/// <param name="CardNumber">Payment card or bank account number linked to the incident.</param>
/// <param name="AppId">Application-defined identifier.</param>
/// <param name="Notes">Free-form notes describing the fraud or risk profile.</param>
/// <param name="Documents">Supporting identity or financial documents tied to the entry.</param>
/// <param name="AddedAt">Timestamp when the entry was added to the blacklist.</param>
/// <param name="ExpiresAt">Optional expiration; <c>null</c> means the entry is permanent.</param>
public sealed record FraudEntry(
    string? FullName,
    string? NationalId,
    string? TaxNumber,
    string? PhoneNumber,
    string? CardNumber,
    string? AppId,
    string? Notes,
    IReadOnlyList<FraudDocument> Documents,
    DateTime AddedAt,
    DateTime? ExpiresAt = null)
{
    /// <summary>
    /// Returns <c>true</c> when the entry has a defined expiry that lies in the past.
    /// </summary>
    public bool IsExpired(DateTime utcNow) => ExpiresAt.HasValue && ExpiresAt.Value < utcNow;
}
