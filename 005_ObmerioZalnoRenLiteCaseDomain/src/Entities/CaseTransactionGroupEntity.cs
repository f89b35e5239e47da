using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.Entities;

/// <summary>
/// Maps transaction groups to the CaseTransactionGroups table, inheriting every mapped member from
/// ZalnoRenEntity.
/// </summary>
[Table("CaseTransactionGroups")]
public partial class CaseTransactionGroupEntity : ZalnoRenEntity
{
}
