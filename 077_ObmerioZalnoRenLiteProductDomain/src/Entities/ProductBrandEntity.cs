using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.Entities;

/// <summary>
/// The Table attribute fixes the mapped table name, so renaming this class leaves the table name
/// unchanged.
/// </summary>
[Table("ProductBrands")]
public partial class ProductBrandEntity : ZalnoRenEntity
{
    
}
