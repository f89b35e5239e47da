/*
 * Link row recording how much one case transaction applied to one installment for a customer; the
 * Installment navigation is keyed by InstallmentId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;

[Table("InstallmentCaseTransactions")]
public class InstallmentCaseTransactionEntity : ZalnoRenEntity
{
    public Guid InstallmentId { get; set; }

    public Guid CustomerId { get; set; }

    public Guid CaseTransactionId { get; set; }

    public decimal Amount { get; set; }

    [ForeignKey(nameof(InstallmentId))]
    public InstallmentEntity Installment { get; set; }
}
