/*
 * Declares data access for stock transaction detail lines keyed by Guid.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices
{
    public interface IStockTransactionDetailDataService : IDataService<StockTransactionDetailEntity, Guid>, IListDataService<StockTransactionDetailEntity, Guid>, IBaseDataService
    {
        /// <summary>
        /// The filter is a compiled Func rather than an Expression tree, so it is called on each
        /// entity and cannot be turned into a query.
        /// </summary>
        Task<ServiceResponse<List<StockTransactionDetailEntity>>> GetListAsync(System.Func<StockTransactionDetailEntity, bool> predicate);
    }
}
