/*
 * Holds one named text value for a product, stored in the ProductProperties table and reached from
 * ProductEntity.Properties.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.Entities;

[Table("ProductProperties")]
public class ProductPropertyEntity : ZalnoRenEntity
{
    /// <summary>
    /// Nullable, so a property row can exist without a product.
    /// </summary>
    public Guid? ProductId { get; set; }

    [System.ComponentModel.DataAnnotations.MaxLength(200)]
    public string? Name { get; set; }

    [System.ComponentModel.DataAnnotations.MaxLength(500)]
    public string? Value { get; set; }

    public ProductEntity? Product { get; set; }
}
