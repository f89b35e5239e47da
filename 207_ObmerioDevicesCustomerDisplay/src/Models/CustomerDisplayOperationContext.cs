/*
 * Bundles an operation's id and creation time with optional terminal and user ids.
 */
namespace Obmerio.Devices.CustomerDisplay.Models;

public sealed record CustomerDisplayOperationContext(
    Guid OperationId,
    DateTimeOffset CreatedAt,
    string? TerminalId,
    string? UserId);
