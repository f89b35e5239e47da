using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.Entities;

/// <summary>
/// Maps cash-box definitions to the CaseDefinitions table; the name and active flag are in
/// CaseDefinitionEntity.2.cs.
/// </summary>
[Table("CaseDefinitions")]
public partial class CaseDefinitionEntity : ZalnoRenEntity
{
    [MaxLength(50)]
    public string? Code { get; set; }
}
