/*
 * Persisted installment plan header for a customer: it holds the total, the installment count, the
 * first date, the interval and installment amount, remainder and late-fee options and a status
 * string. It also holds an optional promissory-note parameter record and the installments that
 * point to it through InstallmentPlanId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Enums;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;

[Table("InstallmentPlans")]
public class InstallmentPlanEntity : ZalnoRenEntity
{
    public Guid CustomerId { get; set; }

    public string DocumentNumber { get; set; }

    /// <summary>
    /// SourceType and SourceId together identify what the plan came from;
    /// IInstallmentPlanRepository.GetActiveBySourceAsync looks plans up by this pair.
    /// </summary>
    public string SourceType { get; set; }

    public Guid? SourceId { get; set; }

    public DateTime TransactionDate { get; set; }

    public decimal TotalAmount { get; set; }

    public int InstallmentCount { get; set; }

    public DateTime FirstInstallmentDate { get; set; }

    public string Description { get; set; }

    public int InstallmentIntervalMonthCount { get; set; }

    public int InstallmentIntervalDayCount { get; set; }

    public decimal InstallmentAmount { get; set; }

    public bool ApplyLateFee { get; set; }

    public decimal MinimumRemainder { get; set; }

    public decimal MinimumSliceRemainder { get; set; }

    public decimal TotalRemainder { get; set; }

    public string RemainderCollectionMonth { get; set; }

    public string UserName { get; set; }

    public string InstallmentPlanStatus { get; set; }

    public InstallmentPromissoryNoteParametersEntity InstallmentPromissoryNoteParameters { get; set; }

    public ICollection<InstallmentEntity> Installments { get; set; }
}
