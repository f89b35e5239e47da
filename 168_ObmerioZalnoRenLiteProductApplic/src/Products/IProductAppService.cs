/*
 * Product service contract over the generic IAppService, adding two GetDetailListAsync overloads,
 * one shaped by a Telerik DataSourceRequest and one returning a plain DTO list.
 */
using Obmerio.Core.Data;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products
{
    public interface IProductAppService : IAppService<CreateProductInput, UpdateProductInput, ProductDto, Guid>
    {
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);

        Task<ServiceResponse<List<ProductDto>>> GetDetailListAsync();
    }
}
