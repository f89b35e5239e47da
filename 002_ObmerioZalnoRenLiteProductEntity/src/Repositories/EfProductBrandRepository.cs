/*
 * Brand repository built on the shared generic repository and bound at construction to its own
 * ProductsDbContext from the registered factory. Before the base delete check runs, deletion asks
 * the product repository whether any product still references the brand. If one does, it fails
 * with a localized message. The detail list runs a raw SQL totals query for an optional date
 * range. The Telerik request then shapes the loaded rows in memory.
 */
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Repositories;

public class EfProductBrandRepository : ZalnoRenRepository<ProductBrandEntity, Guid>,
    IProductBrandRepository
{
    /// <summary>
    /// Resolved from the host on every access rather than stored in a field.
    /// </summary>
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    public EfProductBrandRepository()
    {
        var factory = HostManager.GetRequiredService<IGenericDbContextFactory<ProductsDbContext>>();
        SetDbContext(factory.CreateDbContext());
    }

    public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
    {
        var productExists = await HostManager
            .GetRequiredService<IProductRepository>()
            .AnyAsync(x => x.ProductBrandId == id);

        if (productExists.TryGetData(out var exists) && exists)
            return ServiceResponseBuilder.Failure<bool>(
                L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"],
                null,
                $"Found products with ProductBrandId={id}");

        return await base.OnBeforeDelete(id);
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(
        DataSourceRequest dataSourceRequest,
        DateTime? startDate,
        DateTime? endDate)
    {
        var result = await ExecuteSql<ProductBrandBusinessAmountTotalsEntity>(
            SqlScripts.ProductBrandBusinessAmountTotalsQuery(startDate, endDate));

        // A failed query passes its error on in the result, with no data.
        if (!result.IsSuccess)
            return Obmerio.Core.Data.ServiceResponseBuilder.FromResult<Telerik.DataSource.DataSourceResult>(result, null);

        // ToDataSourceResult applies the request's paging, sorting and filtering to rows already
        // in memory.
        return Obmerio.Core.Data.ServiceResponseBuilder.FromResult(result, result.Data.ToDataSourceResult(dataSourceRequest));
    }
}
