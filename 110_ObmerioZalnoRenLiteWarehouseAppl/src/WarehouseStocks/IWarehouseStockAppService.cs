using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq.Dynamic.Core;
using Obmerio.Core.Data;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseStocks
{
	/// <summary>
	/// Read-only stock queries: balances and transfer history. An optional warehouse id defaults to
	/// null when the caller omits it.
	/// </summary>
	public interface IWarehouseStockAppService
	{
		Task<ServiceResponse<List<WarehouseStockBalanceDto>>> GetBalancesAsync(Guid? warehouseId = null);
		Task<ServiceResponse<List<WarehouseTransferHistoryDto>>> GetTransferHistoryAsync(Guid? warehouseId = null);
	}
}
