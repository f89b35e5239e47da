/*
 * Holds one movement on a bank account, found through BankAccountId, with its type, direction and
 * status codes, its amounts and optional links to current, cash or POS accounts and a valuable
 * document. A BankTransferEntity points to two of these rows, one for each side of a transfer.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;

/// <summary>
/// Stored in table BankTransactions; the key columns come from ZalnoRenEntity. RelatedEntityType
/// and RelatedEntityId link the entry to the record it mirrors or was made from.
/// </summary>
[Table("BankTransactions")]
public class BankTransactionEntity : ZalnoRenEntity
{
    public Guid? BankAccountId { get; set; }

    [MaxLength(100)]
    public string? TransactionNo { get; set; }

    [MaxLength(50)]
    public string? TransactionTypeCode { get; set; }

    [MaxLength(20)]
    public string? DirectionCode { get; set; }

    [MaxLength(20)]
    public string? StatusCode { get; set; }

    public DateTime? TransactionDate { get; set; }

    public DateTime? ValueDate { get; set; }

    public decimal? Amount { get; set; }

    [MaxLength(10)]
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

    /// <summary>
    /// Reconciliation state is kept apart from StatusCode and has no length cap, and
    /// ReconciliationDate and StatementReferenceNo sit beside it.
    /// </summary>
    public string? ReconciliationStatusCode { get; set; }

    public DateTime? ReconciliationDate { get; set; }

    public string? StatementReferenceNo { get; set; }

    public string? Description { get; set; }

    [MaxLength(100)]
    public string? RelatedEntityType { get; set; }

    /// <summary>
    /// Only the Guid of the related row is kept here, and RelatedEntityType names which kind of
    /// record it is, so the two must be read together.
    /// </summary>
    public Guid? RelatedEntityId { get; set; }

    public string? CancelReason { get; set; }

    public Guid? CreatedByUserId { get; set; }

    public DateTime? CreatedDate { get; set; }

    public DateTime? UpdatedDate { get; set; }
}
