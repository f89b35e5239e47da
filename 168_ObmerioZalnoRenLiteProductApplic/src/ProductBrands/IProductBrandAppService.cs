/*
 * Brand service contract: the generic IAppService over brand inputs, a DTO and Guid keys, plus a
 * Telerik detail list taking optional start and end dates.
 */
using Obmerio.Core.Data;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductBrands
{
    public interface IProductBrandAppService: IAppService<CreateProductBrandInput, UpdateProductBrandInput, ProductBrandDto, Guid>
    {
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate);
    }
}
