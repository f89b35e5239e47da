/*
 * Serves product records. The constructor binds the service to its own products database context.
 * Deletion is refused while any stock transaction detail still points at the product. Both list
 * methods run the shared product list SQL script. The paged version passes the grid filters into
 * that script and clears them, so the in-memory step that follows only sorts, groups and pages the
 * rows.
 */
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.Product.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

using static Obmerio.Core.Common.HostManager;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Services;

public class ProductDataService : ZalnoRenDataService<ProductEntity, Guid>, IProductDataService
{
    /// <summary>
    /// Resolved from the host container on every access instead of being stored in a field.
    /// </summary>
    ISqlScriptsService SqlScripts => GetRequiredService<ISqlScriptsService>();
    public ProductDataService()
    {
        SetDbContext(GetRequiredService<IGenericDbContextFactory<ProductsDbContext>>().CreateDbContext());
    }

    public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
    {
        // If the lookup itself fails, TryGetData returns false, so the request falls through to
        // the base checks rather than being blocked here.
        if ((await GetRequiredService<IStockTransactionDetailDataService>().AnyAsync(x => x.ProductId == id)).TryGetData(out var hasTransactionDetailRecords) &&
            hasTransactionDetailRecords)
        {
            return ServiceResponseBuilder.Failure<bool>(
                L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"],
                details: $"Found stock transactions with ProductId={id}");
        }

        return await base.OnBeforeDelete(id);
    }

    public async Task<ServiceResponse<List<ListOfProduct>>> GetDetailListAsync()
    {
        var sqlList = await ExecuteSql<ListOfProduct>(SqlScripts.ProductListQuery);

        return sqlList;
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        // SQL sorgusuna DataSourceRequest üzerindeki filtreleme bilgileri aktarılmakta, service fonksiyonu icerisinde filtre uygulanmakta ve sonuc dönmektedir.
        var sqlList = await ExecuteSql<ListOfProduct>(SqlScripts.ProductListQuery, dataSourceRequest.Filters);
        // This clears the caller's own request object, so ToDataSourceResultAsync does not apply
        // again the filters that were already passed with the SQL.
        dataSourceRequest.Filters.Clear();

        if (!sqlList.IsSuccess)
            return ServiceResponseBuilder.FromResult<DataSourceResult>(sqlList, null);

        return ServiceResponseBuilder.FromResult(sqlList, await sqlList.Data.ToDataSourceResultAsync(dataSourceRequest));
    }

}
