using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using System;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories
{
    /// <summary>
    /// Stock transaction headers, as the customer and case stores query them (e.g. whether a
    /// customer still has stock transactions).
    /// </summary>
    public interface IStockTransactionRepository :
        IRepository<StockTransactionEntity, Guid>,
        IListRepository<StockTransactionEntity, Guid>
    {
    }
}
