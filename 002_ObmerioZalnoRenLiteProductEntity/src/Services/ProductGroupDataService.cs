/*
 * Serves product groups. Deletion is refused while any product still references the group, which
 * is checked through the product data service. The detail list runs a business amount totals query
 * built from an optional date range. The whole grid request is then applied in memory, because
 * here, unlike the product list, no filters are passed to SQL.
 */
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.Product.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

using static Obmerio.Core.Common.HostManager;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Services;

public class ProductGroupDataService : ZalnoRenDataService<ProductGroupEntity, Guid>, IProductGroupDataService
{
    ISqlScriptsService SqlScripts => GetRequiredService<ISqlScriptsService>();
    public ProductGroupDataService()
    {
        SetDbContext(GetRequiredService<IGenericDbContextFactory<ProductsDbContext>>().CreateDbContext());
    }


    public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
    {
        // A failed product lookup gives false from TryGetData, so only the base delete checks then
        // decide the outcome.
        if ((await GetRequiredService<IProductDataService>().AnyAsync(x => x.ProductGroupId == id)).TryGetData(out var hasProductRecords) && hasProductRecords)
        {
            return ServiceResponseBuilder.Failure<bool>(
                L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"],
                details: $"Found products with ProductGroupId={id}");
        }

        return await base.OnBeforeDelete(id);
    }


    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate)
    {
        // The start and end dates go into the script builder, and the query returns totals rows
        // rather than group entities.
        var sqlList = await ExecuteSql<ProductGroupBusinessAmountTotalsEntity>(SqlScripts.ProductGroupBusinessAmountTotalsQuery(startDate, endDate));
        if (!sqlList.IsSuccess)
            return ServiceResponseBuilder.FromResult<DataSourceResult>(sqlList, null);


        // The filters are still on the request here, so the synchronous call filters, sorts and
        // pages the fully loaded list in memory.
        return ServiceResponseBuilder.FromResult(sqlList, sqlList.Data.ToDataSourceResult(dataSourceRequest));
    }
}
