namespace Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

/// <summary>
/// Maps to the Adjustments table; the key columns come from ZalnoRenEntity, the business fields
/// from AdjustmentEntity.2.cs.
/// </summary>
[Table("Adjustments")]
public partial class AdjustmentEntity : ZalnoRenEntity
{
    public Guid? ProvinceId { get; set; }

    public Guid? DistrictId { get; set; }

    [System.ComponentModel.DataAnnotations.MaxLength(100)]
    public string? Coordinates { get; set; }
}

/// <summary>
/// Maps to the separate AdjustmentProperties table: one named setting value, owned by an
/// adjustment or, with a null AdjustmentId, global.
/// </summary>
[Table("AdjustmentProperties")]
public class AdjustmentPropertyEntity : ZalnoRenEntity
{
    public Guid? AdjustmentId { get; set; }

    [System.ComponentModel.DataAnnotations.MaxLength(200)]
    public string? Name { get; set; }

    [System.ComponentModel.DataAnnotations.MaxLength(500)]
    public string? Value { get; set; }

    public AdjustmentEntity? Adjustment { get; set; }
}
