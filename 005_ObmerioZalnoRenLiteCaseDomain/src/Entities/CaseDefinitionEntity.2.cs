/*
 * Adds a case name of at most 200 characters and an active flag to the partial case definition
 * entity.
 */
using Obmerio.Core.Data;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.Entities
{
    public partial class CaseDefinitionEntity
    {
        [MaxLength(200)]
        public string? CaseName { get; set; }
        public bool IsActive { get; set; }
    }
}
