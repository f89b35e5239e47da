/*
 * Flattens a bank transaction into a list read model: each BankTransactionEntity column reappears
 * with the same name and type, with the key from Entity rather than ZalnoRenEntity. No Table or
 * MaxLength attributes are carried over. Three money columns at the end have no counterpart in the
 * entity.
 */
using System;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.ReportModels;

/// <summary>
/// Report model for listing bank transactions, keyed by Guid through Entity: the transaction's
/// columns with its posted input, output and the account's running balance after it.
/// </summary>
public class ListOfBankTransaction : Entity<Guid>
{
    public Guid? BankAccountId { get; set; }
    public string? TransactionNo { get; set; }
    public string? TransactionTypeCode { get; set; }
    public string? DirectionCode { get; set; }
    public string? StatusCode { get; set; }
    public DateTime? TransactionDate { get; set; }
    public DateTime? ValueDate { get; set; }
    public decimal? Amount { get; set; }
    public string? CurrencyType { get; set; }
    public decimal? ExchangeRate { get; set; }
    public decimal? LocalAmount { get; set; }
    public decimal? GrossAmount { get; set; }
    public decimal? CommissionAmount { get; set; }
    public decimal? NetAmount { get; set; }
    public Guid? CurrentAccountId { get; set; }
    public Guid? CashAccountId { get; set; }
    public Guid? PosAccountId { get; set; }
    public Guid? ValuableDocumentId { get; set; }
    public string? ReconciliationStatusCode { get; set; }
    public DateTime? ReconciliationDate { get; set; }
    public string? StatementReferenceNo { get; set; }
    public string? Description { get; set; }
    public string? RelatedEntityType { get; set; }
    public Guid? RelatedEntityId { get; set; }
    public string? CancelReason { get; set; }
    public Guid? CreatedByUserId { get; set; }
    public DateTime? CreatedDate { get; set; }
    public DateTime? UpdatedDate { get; set; }
    /// <summary>
    /// These values aren't stored on BankTransactionEntity, so whatever loads the report must
    /// supply them, and they stay null otherwise.
    /// </summary>
    public decimal? BankInput { get; set; }
    public decimal? BankOutput { get; set; }
    /// <summary>
    /// A running balance depends on the order of rows within one BankAccountId, so reordering the
    /// rows changes every later value.
    /// </summary>
    public decimal? BankBalance { get; set; }
}
