using Obmerio.FraudProtection.Abstractions;

namespace Obmerio.FraudProtection.Http.Dto;

/// <summary>
/// Data transfer object for <see cref="FraudDocument"/>.
/// </summary>
public sealed class FraudDocumentDto
{
    /// <summary>Document number (TCKN, passport, driver license, etc.).</summary>
    public string DocumentNumber { get; set; } = string.Empty;

    /// <summary>Human-readable description.</summary>
    public string? Description { get; set; }

    /// <summary>Converts this DTO to the domain model.</summary>
    public FraudDocument ToFraudDocument() => new(DocumentNumber, Description);
}
