/*
 * Handles product groups: the generic base class receives the repository and supplies the shared
 * create, update and DTO handling, and this class adds a detail list. The detail list sends a grid
 * request and an optional date range to the repository, then turns the returned rows into DTOs.
 */
using Autofac;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductGroups;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Product.Application.ProductGroups
{
    public class ProductGroupAppService : ProductGroupAppService<
        CreateProductGroupInput,
        UpdateProductGroupInput,
        ProductGroupDto>
        , IProductGroupAppService
    {
        /// <summary>
        /// The same instance is also handed to the base constructor. This class keeps its own
        /// reference to call the detail query.
        /// </summary>
        private readonly IProductGroupRepository repository;

        public ProductGroupAppService(IProductGroupRepository repository)
            : base(repository)
        {
            this.repository = repository;
        }

        public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate)
        {
            ArgumentNullException.ThrowIfNull(dataSourceRequest);
            var data = await repository.GetDetailListAsync(dataSourceRequest, startDate, endDate);
            // Only the rows are replaced. If the repository returns no result object, the response
            // goes back unchanged, with its status and messages.
            if (data.Data != null)
            {
                // Every row must be a ProductGroupBusinessAmountTotalsEntity, or Cast throws
                // InvalidCastException. The lazy rows are replaced by a materialized list of
                // ProductGroupDto.
                data.Data.Data = data.Data.Data.Cast<Domain.ReportModels.ProductGroupBusinessAmountTotalsEntity>().Select(e => e.EntityToModel(new ProductGroupDto())).ToList();
            }
            return data;
        }
    }
}
