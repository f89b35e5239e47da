/*
 * Product transaction repository that reads rows through SQL scripts scoped by date and product
 * and shapes them for a Telerik grid request. Each operation gets a new context through a factory
 * delegate.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Repositories
{
    public class EfProductTransactionRepository : GenericDataServiceBase, IProductTransactionRepository
    {
        private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();
        private IGenericDbContextFactory<ProductsDbContext> contextFactory => HostManager.GetRequiredService<IGenericDbContextFactory<ProductsDbContext>>();

        public EfProductTransactionRepository()
        {
            // Only the delegate is stored; the factory is resolved and a context created each time
            // the base invokes it.
            SetContextFactory(() => contextFactory.CreateDbContext());
        }

        public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest,DateTime? startDate,DateTime? endDate, Guid? productId)
        {
            var sqlScript = SqlScripts.ProductTransactionQuery(startDate, endDate, productId);

            // Filters are applied as a Where on the SQL result query; Cast restores the row type
            // that the untyped Where drops.
            var response = await ExecuteSql<ListOfProductTransaction>(sqlScript, query => query.Where(dataSourceRequest.Filters).Cast<ListOfProductTransaction>());
            if (!response.TryEnsureSuccess(out var data))
            {
                return ServiceResponseBuilder.FromResult<DataSourceResult>(response, null);
            }

            // Cleared only after a successful query, so paging and sorting do not filter again.
            dataSourceRequest.Filters.Clear();
            var queryResult = await data.ToDataSourceResultAsync(dataSourceRequest);

            return ServiceResponseBuilder.FromResult(queryResult);
        }

        public async Task<ServiceResponse<List<ListOfProductTransaction>>> GetAllAsync()
        {
            // Runs the sales report script with no filtering and returns every row.
            return await ExecuteSql<ListOfProductTransaction>(SqlScripts.SalesReportQuery);
        }
    }
}
