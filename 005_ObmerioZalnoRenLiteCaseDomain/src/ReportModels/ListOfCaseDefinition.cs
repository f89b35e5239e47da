/*
 * Report row for case definitions, keyed by Guid through Entity, that carries the code, name and
 * active flag alongside four nullable decimal totals.
 */
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.ReportModels
{
    public class ListOfCaseDefinition : Entity<Guid>
    {
        public string? Code { get; set; }
        public string? CaseName { get; set; }
        public bool IsActive { get; set; }
        public decimal? CaseInput { get; set; }
        public decimal? CaseOutput { get; set; }
        public decimal? CaseBalance { get; set; }
        public decimal? LastBalance { get; set; }
    }
}
