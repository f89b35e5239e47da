/*
 * Sales report contract built on IBaseDataService alone: a Telerik grid query and a plain list of
 * ListOfProductSales rows.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Domain.DataServices;

public interface IProductSalesDetailDataService : IBaseDataService
{
    Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest);
    Task<ServiceResponse<List<ListOfProductSales>>> GetAllAsync();
}
