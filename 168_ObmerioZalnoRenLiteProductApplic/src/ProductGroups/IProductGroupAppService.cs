/*
 * Group service contract: the generic IAppService over group inputs, a DTO and Guid keys, plus a
 * Telerik detail list taking optional start and end dates.
 */
using Obmerio.Core.Data;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductGroups
{
    public interface IProductGroupAppService: IAppService<CreateProductGroupInput, UpdateProductGroupInput, ProductGroupDto, Guid>
    {
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate);
    }
}
