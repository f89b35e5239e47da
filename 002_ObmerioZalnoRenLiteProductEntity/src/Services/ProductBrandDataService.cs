/*
 * Provides data access for product brands on top of a ProductsDbContext that is created when the
 * service is constructed. Deleting a brand is refused while any product still refers to it;
 * otherwise the base class's checks decide. The brand totals report runs a SQL script filtered by
 * an optional date range, then applies the Telerik request's paging, sorting and filtering to the
 * loaded rows in memory.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.Product.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Services;

public class ProductBrandDataService : ZalnoRenDataService<Domain.Entities.ProductBrandEntity, Guid>, IProductBrandDataService
{
    /// <summary>
    /// This is resolved from the host on every access rather than stored in a field.
    /// </summary>
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    public ProductBrandDataService()
    {
        // Each instance gets its own context from the factory, and with transient registration
        // each resolution creates a new one.
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<ProductsDbContext>>().CreateDbContext());
    }

    public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
    {
        // The delete is blocked only when the lookup returns data and that data is true; a failed
        // lookup falls through to the base checks.
        if ((await HostManager.GetRequiredService<IProductDataService>().AnyAsync(x => x.ProductBrandId == id)).TryGetData(out bool found) && found)
            return ServiceResponseBuilder.Failure<bool>(L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"], null, $"Found products with ProductBrandId={id}");

        return await base.OnBeforeDelete(id);
    }

    /// <summary>
    /// Executes a query that returns business amount totals grouped by product brand.
    /// </summary>
    /// <param name="dataSourceRequest">Paging, sorting and filtering to apply to the result</param>
    /// <param name="startDate">Optional start of the date range</param>
    /// <param name="endDate">Optional end of the date range</param>
    public async Task<ServiceResponse<Telerik.DataSource.DataSourceResult>> GetDetailListAsync(Telerik.DataSource.DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate)
    {
        // The date range is applied in SQL, while the request's paging, sorting and filtering are
        // applied after the rows are loaded.
        var response = await ExecuteSql<ProductBrandBusinessAmountTotalsEntity>(SqlScripts.ProductBrandBusinessAmountTotalsQuery(startDate, endDate));

        // On failure the result carries null data, so callers must check success before reading
        // it.
        return response.IsSuccess ?
            ServiceResponseBuilder.FromResult(response, response.Data.ToDataSourceResult(dataSourceRequest)) :
            ServiceResponseBuilder.FromResult<Telerik.DataSource.DataSourceResult>(response, null);
    }
}
