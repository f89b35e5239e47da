using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories
{
    /// <summary>
    /// Stock transaction lines (entries and outputs of products).
    /// </summary>
    public interface IStockTransactionDetailRepository :
        IRepository<StockTransactionDetailEntity, Guid>,
        IListRepository<StockTransactionDetailEntity, Guid>
    {
        /// <summary>
        /// Takes a delegate rather than an expression tree.
        /// </summary>
        Task<ServiceResponse<List<StockTransactionDetailEntity>>> GetListAsync(Func<StockTransactionDetailEntity, bool> predicate);
    }
}
