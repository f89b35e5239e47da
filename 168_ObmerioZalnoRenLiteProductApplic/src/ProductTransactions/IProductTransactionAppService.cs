/*
 * Transaction query contract: a Telerik DataSourceRequest list taking optional start and end dates
 * and an optional product id, plus an unpaged DTO list.
 */
using Obmerio.Core.Data;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductTransactions
{
    public interface IProductTransactionAppService: IBaseRepository
    {
        Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate, Guid? productId);

        Task<ServiceResponse<List<ProductTransactionDto>>> GetAllAsync();
    }
}
