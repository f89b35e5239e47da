using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;

/// <summary>
/// Maps to the WarehouseDefinitions table; renaming the table here changes which table this record
/// reads and writes.
/// </summary>
[Table("WarehouseDefinitions")]
public class WarehouseDefinitionEntity : ZalnoRenEntity
{
    public WarehouseDefinitionEntity()
    {
    }
}
