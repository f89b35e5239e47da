using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;

/// <summary>
/// Brand storage; the detail list gives each brand's buying and selling totals in a date range.
/// </summary>
public interface IProductBrandRepository :
    IRepository<ProductBrandEntity, Guid>,
    IListRepository<ProductBrandEntity, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate);
}
