/*
 * Represents one row of an installment schedule. RemainingAmount is computed on each read as
 * Amount minus PaidAmount, so it goes negative when more than Amount has been paid.
 */
using DevExpress.DataAccess.ObjectBinding;
using System;

namespace Obmerio.ZalnoRen.Reports.Reports;

[HighlightedClassAttribute]
public class InstallmentRowInfo
{
    public int OrderNumber { get; set; }
    public DateTime DueDate { get; set; }
    public decimal Amount { get; set; }
    public decimal PaidAmount { get; set; }
    public decimal RemainingAmount => Amount - PaidAmount;

    public string InstallmentStatus { get; set; }
    public string StatusText { get; set; }
}
