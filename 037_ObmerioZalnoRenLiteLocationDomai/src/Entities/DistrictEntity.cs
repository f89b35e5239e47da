using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Location.Domain.Entities
{
    /// <summary>
    /// Maps to the "Districts" table, overriding the default table name derived from the class.
    /// </summary>
    [Table("Districts")]
    public class DistrictEntity : ZalnoRenEntity
    {
    }
}
