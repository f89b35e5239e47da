/*
 * Guid-keyed entity row with the same fields as CaseBalance, returned by the cumulative cash case
 * query of IAnalyzesRepository.
 */
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class CumulativeCashBalance : Entity<Guid>
{
    public string? CaseName { get; set; }
    public decimal? TotalDebt { get; set; }
    public decimal? TotalReceivable { get; set; }
    public decimal? Balance { get; set; }
}
