namespace Obmerio.Devices.Scale.Models;

/// <summary>
/// Common operation context used by module methods receiving model definitions.
/// </summary>
public sealed record ScaleOperationContext(
    Guid OperationId,
    DateTimeOffset CreatedAt,
    string? TerminalId,
    string? UserId);
