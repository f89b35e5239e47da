using Obmerio.Core.Data;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.Entities
{
    /// <summary>
    /// Maps to the CaseTransactionGroups table; group names are capped at 250 characters.
    /// </summary>
    [Table("CaseTransactionGroups")]
    public class CaseTransactionGroupEntity : Entity<int>
    {
        [MaxLength(250)]
        public string? GroupName { get; set; }
        public bool IsActive { get; set; }
    }
}
