using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.Entities;

/// <summary>
/// Maps cash-box definitions to the CaseDefinitions table; all columns come from ZalnoRenEntity.
/// </summary>
[Table("CaseDefinitions")]
public class CaseDefinitionEntity : ZalnoRenEntity
{
}
