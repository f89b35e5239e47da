/*
 * Nullable debt and receivable totals for one transaction type, with no key.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class CaseTransactionTypeTotals
{
    public string? TransactionType { get; set; }
    public decimal? TotalDebt { get; set; }
    public decimal? TotalReceivable { get; set; }
}
