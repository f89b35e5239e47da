/*
 * Persisted installment: one numbered, dated amount owed, optionally under a plan, with the amount
 * paid so far, a status string, notes and the case-transaction rows that paid into it.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Enums;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;

[Table("Installments")]
public class InstallmentEntity : ZalnoRenEntity
{
    public Guid? CustomerId { get; set; }

    public string DocumentNumber { get; set; } = string.Empty;

    public Guid? InstallmentPlanId { get; set; }

    /// <summary>
    /// The ForeignKey ties this navigation to InstallmentPlanId, and because that id is nullable an
    /// installment can exist without a plan.
    /// </summary>
    [ForeignKey(nameof(InstallmentPlanId))]
    public InstallmentPlanEntity InstallmentPlan { get; set; }

    public int OrderNumber { get; set; }

    public DateTime DueDate { get; set; }

    public decimal Amount { get; set; }

    public decimal PaidAmount { get; set; }

    /// <summary>
    /// IsPaymentLocked compares this status with ordinal, case-sensitive matching, so exact
    /// spelling matters; e.g. a saved installment in Pending_Overdue with PaidAmount 0 stays
    /// unlocked, while one with PaidAmount 0.01 is locked.
    /// </summary>
    public string InstallmentStatus { get; set; } // Pending_NotDue/Pending_DueToday/Pending_PartiallyPaid/Pending_Overdue/Paid/Canceled

    public string Notes { get; set; }

    /// <summary>
    /// DB'de persist edilmez. Kayıtlı bir taksitte ödeme varsa ya da durum
    /// Paid/Pending_PartiallyPaid/Canceled ise taksit kilitli kabul edilir.
    /// </summary>
    [NotMapped]
    public bool IsPaymentLocked =>
        Id != Guid.Empty
        && (PaidAmount > 0
            || string.Equals(InstallmentStatus, "Paid", StringComparison.Ordinal)
            || string.Equals(InstallmentStatus, "Pending_PartiallyPaid", StringComparison.Ordinal)
            || string.Equals(InstallmentStatus, "Canceled", StringComparison.Ordinal));

    /// <summary>
    /// Nullable, so code reading payments must handle an unloaded collection; each row points back
    /// here through its InstallmentId.
    /// </summary>
    public ICollection<InstallmentCaseTransactionEntity>? InstallmentCaseTransactions { get; set; }
}
