using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Location.Domain.Entities
{
    /// <summary>
    /// Maps to the "Provinces" table; all columns come from ZalnoRenEntity.
    /// </summary>
    [Table("Provinces")]
    public class ProvinceEntity : ZalnoRenEntity
    {
    }
}
