/*
 * Adds a brand name of at most 255 characters and a non-nullable active flag.
 */
namespace Obmerio.ZalnoRen.Lite.Product.Domain.Entities;

public partial class ProductBrandEntity
{
    [System.ComponentModel.DataAnnotations.MaxLength(255)]
    public string? BrandName { get; set; }
    public bool IsActive { get; set; }
}
