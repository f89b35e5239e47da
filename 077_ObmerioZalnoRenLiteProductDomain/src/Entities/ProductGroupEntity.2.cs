namespace Obmerio.ZalnoRen.Lite.Product.Domain.Entities;

/// <summary>
/// Stored in the ProductGroups table; the name is limited to 255 characters.
/// </summary>
[System.ComponentModel.DataAnnotations.Schema.Table("ProductGroups")]
public class ProductGroupEntity : Obmerio.Core.Data.Entity<int>
{
    [System.ComponentModel.DataAnnotations.MaxLength(255)]
    public string? GroupName { get; set; }
    public bool IsActive { get; set; }
}
