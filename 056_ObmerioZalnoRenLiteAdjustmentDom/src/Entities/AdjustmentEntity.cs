namespace Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

/// <summary>
/// Maps to the Adjustments table; every column comes from ZalnoRenEntity.
/// </summary>
[Table("Adjustments")]
public class AdjustmentEntity : ZalnoRenEntity
{
}

/// <summary>
/// Maps to the separate AdjustmentProperties table, with only the columns inherited from
/// ZalnoRenEntity.
/// </summary>
[Table("AdjustmentProperties")]
public class AdjustmentPropertyEntity : ZalnoRenEntity
{
}
