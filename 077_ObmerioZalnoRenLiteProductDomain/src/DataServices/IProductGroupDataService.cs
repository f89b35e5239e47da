/*
 * Group data contract keyed by Guid, adding a Telerik grid query that also takes optional start
 * and end dates.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.DataServices;

public interface IProductGroupDataService :
    IDataService<ProductGroupEntity, Guid>,
    IListDataService<ProductGroupEntity, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(
        DataSourceRequest dataSourceRequest,
        DateTime? startDate,
        DateTime? endDate);
}
