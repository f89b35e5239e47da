using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Domain.Repositories;

/// <summary>
/// Warehouse definitions, with the usable (active) warehouses and the default one.
/// </summary>
public interface IWarehouseDefinitionRepository :
    IRepository<WarehouseDefinitionEntity, Guid>,
    IListRepository<WarehouseDefinitionEntity, Guid>
{
    Task<List<WarehouseDefinitionEntity>> GetUsableWarehousesAsync();

    Task<WarehouseDefinitionEntity> GetDefaultWarehouseAsync();
}
