using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories
{
    /// <summary>
    /// Stock transaction headers, as the customer and case stores query them (e.g. whether a
    /// customer still has stock transactions), with the invoice-type saves that keep their linked
    /// case, customer and reminder records in step.
    /// </summary>
    public interface IStockTransactionRepository :
        IRepository<StockTransactionEntity, Guid>,
        IListRepository<StockTransactionEntity, Guid>
    {
        Task<ServiceResponse<StockTransactionEntity>> AddWithDetailsAsync(StockTransactionEntity entity);
        Task<ServiceResponse<StockTransactionEntity>> UpdateWithDetailsAsync(Guid id, StockTransactionEntity entity);
        Task<ServiceResponse<bool>> DeleteWithDetailsAsync(StockTransactionEntity stockTransaction);
    }
}
