/*
 * Adds a group name of at most 255 characters and a non-nullable active flag.
 */
namespace Obmerio.ZalnoRen.Lite.Product.Domain.Entities;

public partial class ProductGroupEntity
{
    [System.ComponentModel.DataAnnotations.MaxLength(255)]
    public string? GroupName { get; set; }
    public bool IsActive { get; set; }
}
