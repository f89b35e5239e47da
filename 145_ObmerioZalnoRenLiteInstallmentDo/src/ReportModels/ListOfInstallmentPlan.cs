/*
 * Read model for installment plan list rows: the plan's header fields plus the customer name and
 * paid and remaining totals, with the plan's installments carried alongside.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.ReportModels;

public class ListOfInstallmentPlan : Entity<Guid>
{
    public Guid CustomerId { get; set; }

    public string CustomerName { get; set; }

    public string DocumentNumber { get; set; }

    public string SourceType { get; set; }

    public Guid? SourceId { get; set; }

    public string InstallmentPlanStatus { get; set; }

    public DateTime TransactionDate { get; set; }

    public int InstallmentCount { get; set; }

    public DateTime FirstInstallmentDate { get; set; }

    public string Description { get; set; }

    public int InstallmentIntervalMonthCount { get; set; }

    public int InstallmentIntervalDayCount { get; set; }

    public decimal InstallmentAmount { get; set; }

    public bool ApplyLateFee { get; set; }

    public decimal MinimumRemainder { get; set; }

    public decimal TotalRemainder { get; set; }

    public string RemainderCollectionMonth { get; set; }

    public string UserName { get; set; }
    /// <summary>
    /// TotalAmount, PaidAmount and RemainingAmount are separate settable values; nothing in this
    /// class derives one from the others.
    /// </summary>
    public decimal TotalAmount { get; set; }

    public decimal PaidAmount { get; set; }

    public decimal RemainingAmount { get; set; }

    /// <summary>
    /// NotMapped keeps this list out of the data mapping, so it starts empty and holds installments
    /// only when calling code fills it.
    /// </summary>
    [NotMapped]
    public List<InstallmentEntity> Installments { get; set; } = new();
}
