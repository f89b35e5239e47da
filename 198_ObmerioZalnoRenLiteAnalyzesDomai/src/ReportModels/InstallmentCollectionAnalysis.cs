/*
 * Aggregate row of installments for one status and promissory-note flag, holding a count plus
 * total, paid and remaining amounts. These fields are non-nullable and default to zero or false.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class InstallmentCollectionAnalysis
{
    public string? InstallmentStatus { get; set; }
    public string? InstallmentStatusName { get; set; }
    public bool HasPromissoryNote { get; set; }
    public int InstallmentCount { get; set; }
    public decimal TotalAmount { get; set; }
    public decimal PaidAmount { get; set; }
    /// <summary>
    /// Stored as given, so the class does not compute it as TotalAmount minus PaidAmount.
    /// </summary>
    public decimal RemainingAmount { get; set; }
}
