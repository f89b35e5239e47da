/*
 * Declares data access for stock transaction headers keyed by Guid, adding add, update and delete
 * calls that also cover the header's detail lines.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices
{
    public interface IStockTransactionDataService: IDataService<StockTransactionEntity, Guid>, IListDataService<StockTransactionEntity, Guid>, IBaseDataService
    {
        Task<ServiceResponse<StockTransactionEntity>> AddWithDetailsAsync(StockTransactionEntity entity);
        /// <summary>
        /// Deletion takes a header object rather than a key.
        /// </summary>
        Task<ServiceResponse<bool>> DeleteWithDetailsAsync(StockTransactionEntity stockTransaction);
        /// <summary>
        /// Update takes both the Guid key and the new entity.
        /// </summary>
        Task<ServiceResponse<StockTransactionEntity>> UpdateWithDetailsAsync(Guid id, StockTransactionEntity entity);
    }
}
