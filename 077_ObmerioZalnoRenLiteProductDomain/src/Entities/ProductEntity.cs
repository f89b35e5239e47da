using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.Entities;

/// <summary>
/// The table name comes from this attribute, not the class name; changing the string changes which
/// table is mapped.
/// </summary>
[Table("Products")]
public class ProductEntity : ZalnoRenEntity
{
    
}
