namespace Obmerio.Importing.Abstractions;

/// <summary>
/// Result of upsert processing for a mapped row.
/// </summary>
public sealed record UpsertResult(
    ImportOperation Operation,
    bool Success,
    string? Message = null
);
