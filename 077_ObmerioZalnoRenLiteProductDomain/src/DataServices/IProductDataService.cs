/*
 * Product data contract keyed by Guid, with two GetDetailListAsync overloads: one answers a
 * Telerik grid request, the other returns ListOfProduct rows as a plain list.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.DataServices;

public interface IProductDataService :
    IDataService<ProductEntity, Guid>,
    IListDataService<ProductEntity, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
    Task<ServiceResponse<List<ListOfProduct>>> GetDetailListAsync();
}
