/*
 * Adds a group name of at most 250 characters and an active flag to the partial transaction group
 * entity.
 */
using Obmerio.Core.Data;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.Entities
{
    public partial class CaseTransactionGroupEntity
    {
        [MaxLength(250)]
        public string? GroupName { get; set; }
        public bool IsActive { get; set; }
    }
}
