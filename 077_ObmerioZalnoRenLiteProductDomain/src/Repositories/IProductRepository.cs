using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;

/// <summary>
/// Product storage; the detail lists add brand, group and stock figures to each product.
/// </summary>
public interface IProductRepository :
    IRepository<ProductEntity, Guid>,
    IListRepository<ProductEntity, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);

    Task<ServiceResponse<List<ListOfProduct>>> GetDetailListAsync();
}
