/*
 * Serves a product brand detail list for a data-source grid, filtered by an optional start and end
 * date. The repository's rows are converted from brand business-amount total entities into
 * ProductBrandDto models. The generic base service, given the same repository, supplies the
 * remaining operations.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductBrands;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Application.ProductBrands;

public class ProductBrandAppService : ProductBrandAppService<CreateProductBrandInput, UpdateProductBrandInput, ProductBrandDto>,
    IProductBrandAppService
{
    private readonly IProductBrandRepository repository;

    public ProductBrandAppService(IProductBrandRepository repository) : base(repository)
    {
        this.repository = repository;
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest, nameof(dataSourceRequest));

        var response = await this.repository.GetDetailListAsync(dataSourceRequest, startDate, endDate);

        if (response.Data != null)
        {
            // Only the rows of the repository's result are replaced, in place, so Total and the
            // status fields pass through unchanged; Cast throws if any row is not the totals
            // entity type.
            response.Data.Data = response.Data.Data
                .Cast<Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels.ProductBrandBusinessAmountTotalsEntity>()
                .Select(e => e.EntityToModel(new ProductBrandDto()))
                .ToList();
        }

        return response;
    }
}
