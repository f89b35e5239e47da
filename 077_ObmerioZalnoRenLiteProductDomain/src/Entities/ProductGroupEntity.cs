using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.Entities;

/// <summary>
/// The table name comes from this attribute, so renaming the class does not rename the table.
/// </summary>
[Table("ProductGroups")]
public partial class ProductGroupEntity : ZalnoRenEntity
{
}
