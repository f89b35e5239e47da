namespace Obmerio.FraudProtection.Abstractions;

/// <summary>
/// Represents an identity or financial document attached to a fraud entry.
/// </summary>
/// <param name="DocumentNumber">Document serial/number (TCKN, passport, driver license, tax certificate, etc.).</param>
/// <param name="Description">Human-readable description or scan reference for the document.</param>
public sealed record FraudDocument(
    string DocumentNumber,
    string? Description = null);
