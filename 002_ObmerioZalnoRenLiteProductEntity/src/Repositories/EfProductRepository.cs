/*
 * Product repository that creates its database context when constructed, refuses to delete
 * products that stock transactions still reference, and builds product lists from a raw SQL script
 * rather than the entity set. Both list methods run ProductListQuery; the paged overload passes
 * the grid's filters into the SQL execution and lets the Telerik extension apply the rest of the
 * request in memory.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Product.Domain;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Repositories
{
    public class EfProductRepository : ZalnoRenRepository<ProductEntity, Guid>, IProductRepository
    {
        /// <summary>
        /// Resolved from the host each time it is read rather than cached in a field.
        /// </summary>
        private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

        public EfProductRepository()
        {
            // One context is created here and kept for the repository's lifetime.
            SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<ProductsDbContext>>().CreateDbContext());
        }

        public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
        {
            // The check uses a repository looked up by name with a string predicate, so the id is
            // written into the expression text.
            var anyProductPurchaseInvoice = await HostManager.GetRequiredService<IListBaseRepository>("EfStockTransactionDetailRepository").AnyAsync($"ProductId == \"{id}\"");
            // Deletion is refused only when the lookup succeeds and reports a match; otherwise the
            // base checks decide.
            if (anyProductPurchaseInvoice.TryGetData(out var data) && data)
            {
                return ServiceResponseBuilder.Failure<bool>(L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"], null, $"Found stock transactions with ProductId={id}");
            }
            return await base.OnBeforeDelete(id);
        }

        public async Task<ServiceResponse<List<ListOfProduct>>> GetDetailListAsync()
        {
            var sqlScript = SqlScripts.ProductListQuery;
            return await ExecuteSql<ListOfProduct>(sqlScript);
        }

        public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
        {
            var sqlScript = SqlScripts.ProductListQuery;
            var response = await ExecuteSql<ListOfProduct>(sqlScript, dataSourceRequest.Filters);
            // Clears the caller's filters, even when the query failed, so ToDataSourceResultAsync
            // pages and sorts without filtering a second time.
            dataSourceRequest.Filters.Clear();
            if (!response.IsSuccess)
            {
                return ServiceResponseBuilder.FromResult<DataSourceResult>(response, null);
            }

            var dataSourceResult = await response.Data.ToDataSourceResultAsync(dataSourceRequest);
            return ServiceResponseBuilder.FromResult(response, dataSourceResult);
        }
    }
}
