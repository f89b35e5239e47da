using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;

/// <summary>
/// Stored in table BankTransfers; the key columns come from ZalnoRenEntity. The outgoing and
/// incoming bank transactions of the transfer are SourceTransactionId and TargetTransactionId.
/// </summary>
[Table("BankTransfers")]
public class BankTransferEntity : ZalnoRenEntity
{
    [MaxLength(100)]
    public string? TransferNo { get; set; }

    public Guid? SourceBankAccountId { get; set; }

    public Guid? TargetBankAccountId { get; set; }

    public Guid? SourceTransactionId { get; set; }

    public Guid? TargetTransactionId { get; set; }

    public DateTime? TransferDate { get; set; }

    public decimal? Amount { get; set; }

    [MaxLength(10)]
    public string? CurrencyType { get; set; }

    public decimal? ExchangeRate { get; set; }

    public string? Description { get; set; }

    [MaxLength(20)]
    public string? StatusCode { get; set; }

    public string? CancelReason { get; set; }

    public Guid? CreatedByUserId { get; set; }

    public DateTime? CreatedDate { get; set; }
}
