/*
 * Serves the product transaction report grid: an optional date range and product id shape the SQL
 * text from ISqlScriptsService, grid filters go to ExecuteSql, and the rows are then paged and
 * sorted in memory with Telerik. Contexts come from a ProductsDbContext factory that HostManager
 * resolves when the base calls the registered delegate.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.Product.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Services;
public class ProductTransactionDataService : GenericDataServiceBase, IProductTransactionDataService
{
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    #region Context

    private IGenericDbContextFactory<ProductsDbContext> contextFactory
    => HostManager.GetRequiredService<IGenericDbContextFactory<ProductsDbContext>>();
    #endregion

    public ProductTransactionDataService()
    {
        SetContextFactory(() =>
        {
            return contextFactory.CreateDbContext();
        });
    }

    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(
        DataSourceRequest dataSourceRequest,
        DateTime? startDate,
        DateTime? endDate,
        Guid? productId)
    {
        var result = await ExecuteSql<ListOfProductTransaction>(
            sql: SqlScripts.ProductTransactionQuery(startDate, endDate, productId),
            filterDescriptors: dataSourceRequest.Filters);

        // On failure, the response keeps the failed result's state and carries no data.
        if (!result.TryEnsureSuccess(out var data))
            return ServiceResponseBuilder.FromResult<DataSourceResult>(result, null);

        // Cleared so that the filters already applied in SQL are not applied again in memory; the
        // caller's request object is changed.
        dataSourceRequest.Filters.Clear();
        return ServiceResponseBuilder.FromResult(
            await data.ToDataSourceResultAsync(dataSourceRequest));
    }

    /// <summary>
    /// Passes no grid filters or date range, and no Telerik paging or sorting is done.
    /// </summary>
    public async Task<ServiceResponse<List<ListOfProductTransaction>>> GetAllAsync()
    {
        return await ExecuteSql<ListOfProductTransaction>(SqlScripts.SalesReportQuery);
    }
}
