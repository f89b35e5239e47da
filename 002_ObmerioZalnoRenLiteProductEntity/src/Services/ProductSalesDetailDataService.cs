/*
 * Serves the product sales report by running a SQL query from ISqlScriptsService through the
 * generic base's ExecuteSql, with contexts made by a ProductsDbContext factory resolved from
 * HostManager. GetListAsync pushes the grid's filters into the query, then pages and sorts the
 * rows in memory with Telerik, while GetAllAsync returns the rows as they are.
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
public class ProductSalesDetailDataService : GenericDataServiceBase, IProductSalesDetailDataService
{
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    #region Context

    private IGenericDbContextFactory<ProductsDbContext> contextFactory
    => HostManager.GetRequiredService<IGenericDbContextFactory<ProductsDbContext>>();
    #endregion

    public ProductSalesDetailDataService()
    {
        // The delegate resolves the factory each time it runs, so contexts come from whatever
        // HostManager holds at that moment.
        SetContextFactory(() =>
        {
            return contextFactory.CreateDbContext();
        });
    }
    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        var result = await ExecuteSql<ListOfProductSales>(
            sql: SqlScripts.SalesReportQuery,
            filterDescriptors: dataSourceRequest.Filters);

        if (!result.TryEnsureSuccess(out var data))
            return ServiceResponseBuilder.FromResult<DataSourceResult>(result, null);

        // The filters were already handed to the SQL query, so clearing them keeps
        // ToDataSourceResultAsync from filtering a second time; the caller's request object is
        // changed.
        dataSourceRequest.Filters.Clear();
        return ServiceResponseBuilder.FromResult(
            await data.ToDataSourceResultAsync(dataSourceRequest));
    }

    public async Task<ServiceResponse<List<ListOfProductSales>>> GetAllAsync()
    {
        return await ExecuteSql<ListOfProductSales>(SqlScripts.SalesReportQuery);
    }
}
