/*
 * Transaction report contract: a Telerik grid query that also takes an optional start date, end
 * date and product id, plus a plain ListOfProductTransaction list.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.DataServices;

public interface IProductTransactionDataService : IBaseDataService
{
    Task<ServiceResponse<Telerik.DataSource.DataSourceResult>> GetListAsync(
        Telerik.DataSource.DataSourceRequest dataSourceRequest,
        DateTime? startDate,
        DateTime? endDate,
        Guid? productId);
    Task<ServiceResponse<List<ListOfProductTransaction>>> GetAllAsync();
}
