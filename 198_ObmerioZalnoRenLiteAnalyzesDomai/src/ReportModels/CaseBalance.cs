/*
 * Guid-keyed entity row that pairs a case name with total debt, total receivable and balance, all
 * nullable and set from outside.
 */
using System.ComponentModel.DataAnnotations;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

public class CaseBalance : Entity<Guid>
{
    public string? CaseName { get; set; }
    public decimal? TotalDebt { get; set; }
    public decimal? TotalReceivable { get; set; }
    public decimal? Balance { get; set; }
}
