/*
 * Extends the generic create/update/read service contract for stock documents keyed by Guid,
 * adding a next-number lookup per document type and approve and cancel operations. Each of these
 * returns its result wrapped in ServiceResponse.
 */
using System;
using System.Threading.Tasks;
using System.Linq.Dynamic.Core;
using Obmerio.Core.Data;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.StockDocuments
{
	public interface IStockDocumentAppService : IAppService<CreateStockDocumentInput, UpdateStockDocumentInput, StockDocumentDto, Guid>
	{
		Task<ServiceResponse<string>> GetNextDocumentNumberAsync(string documentType);
		Task<ServiceResponse<StockDocumentDto>> ApproveAsync(Guid id);
		Task<ServiceResponse<StockDocumentDto>> CancelAsync(Guid id);
	}
}
