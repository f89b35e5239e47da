/*
 * Adds a nullable customer id, code and name to the inherited installment status, count and amount
 * fields.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class CustomerInstallmentCollectionAnalysis : InstallmentCollectionAnalysis
{
    public Guid? CustomerId { get; set; }
    public string? CustomerCode { get; set; }
    public string? CustomerName { get; set; }
}
