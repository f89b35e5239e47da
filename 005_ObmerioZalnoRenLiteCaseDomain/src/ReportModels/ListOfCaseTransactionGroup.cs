/*
 * Report row for transaction groups, keyed by Guid, with the group name, active flag and two
 * nullable decimal totals.
 */
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.ReportModels
{
    public class ListOfCaseTransactionGroup : Entity<Guid>
    {
        public string? GroupName { get; set; }
        public bool IsActive { get; set; }
        public decimal? CaseGroupInput { get; set; }
        public decimal? CaseGroupOutput { get; set; }
    }
}
