/*
 * Extends the generic warehouse definition service keyed by Guid with queries for the usable
 * warehouses and the default warehouse. It also adds an ensure operation that returns a warehouse,
 * with every result wrapped in ServiceResponse.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq.Dynamic.Core;
using Obmerio.Core.Data;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions
{
	public interface IWarehouseDefinitionAppService : IAppService<CreateWarehouseDefinitionInput, UpdateWarehouseDefinitionInput, WarehouseDefinitionDto, Guid>
	{
		Task<ServiceResponse<List<WarehouseDefinitionDto>>> GetUsableWarehousesAsync();
		Task<ServiceResponse<WarehouseDefinitionDto>> GetDefaultWarehouseAsync();
		Task<ServiceResponse<WarehouseDefinitionDto>> EnsureDefaultWarehouseAsync();
	}
}
