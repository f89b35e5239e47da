using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;

/// <summary>
/// Group storage; the detail list gives each group's buying and selling totals in a date range.
/// </summary>
public interface IProductGroupRepository :
    IRepository<ProductGroupEntity, Guid>,
    IListRepository<ProductGroupEntity, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate);
}
