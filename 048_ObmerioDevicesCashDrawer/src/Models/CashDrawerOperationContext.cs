/*
 * Identifies one operation by id, with its creation time, terminal and user.
 */
namespace Obmerio.Devices.CashDrawer.Models;

public sealed record CashDrawerOperationContext(
    Guid OperationId,
    DateTimeOffset CreatedAt,
    string TerminalId,
    string UserId);
