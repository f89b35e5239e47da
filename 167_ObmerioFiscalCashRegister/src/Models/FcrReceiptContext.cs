using System;

namespace Obmerio.FiscalCashRegister.Models;

/// <summary>
/// Contextual metadata for a receipt, used when checking whether it has already been processed
/// and for auditing or compliance logging.
/// </summary>
/// <param name="TransactionId">Unique identifier for the transaction. Used to detect and reject duplicate submissions.</param>
/// <param name="CreatedAt">Timestamp when the transaction was originally created.</param>
/// <param name="TerminalId">Optional identifier of the terminal that initiated the transaction.</param>
/// <param name="CashierId">Optional identifier of the cashier or operator.</param>
public sealed record FcrReceiptContext(
    Guid TransactionId,
    DateTimeOffset CreatedAt,
    string? TerminalId,
    string? CashierId);
