using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.Entities;

/// <summary>
/// The table name comes from this attribute, not the class name; changing the string changes which
/// table is mapped.
/// </summary>
[Table("Products")]
public partial class ProductEntity : ZalnoRenEntity
{
    [System.ComponentModel.DataAnnotations.MaxLength(100)]
    public string? ShortName { get; set; }

    /// <summary>
    /// Draft, Active or Passive (ProductStatuManager); the only required column besides the keys.
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(20)]
    public string ProductStatu { get; set; } = null!;

    public ICollection<ProductPropertyEntity> Properties { get; set; } = [];
}
