/*
 * Contract for stock transaction services. It adds calls that create, update or delete a
 * transaction together with its details, each returning a ServiceResponse.
 */
using Obmerio.Core.Data;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactions
{
    public interface IStockTransactionAppService : IAppService<CreateStockTransactionInput, UpdateStockTransactionInput, StockTransactionDto, Guid>
    {
        Task<ServiceResponse<StockTransactionDto>> AddWithDetailsAsync(StockTransactionDto dto);
        Task<ServiceResponse<StockTransactionDto>> UpdateWithDetailsAsync(Guid id, StockTransactionDto dto);
        /// <summary>
        /// Unlike the id-based update, deletion receives the whole transaction object.
        /// </summary>
        Task<ServiceResponse<bool>> DeleteWithDetailsAsync(StockTransactionDto dto);
    }
}
