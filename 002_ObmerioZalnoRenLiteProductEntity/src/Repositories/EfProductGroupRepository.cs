/*
 * Product-group repository that creates its own products database context, refuses to delete a
 * group while any product still references it, and serves a grid report of business amount totals.
 * The report runs a script from the SQL scripts service over an optional date range, then shapes
 * the rows to the grid request.
 */
using Obmerio.Core;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Repositories
{
    public class EfProductGroupRepository : ZalnoRenRepository<ProductGroupEntity, Guid>, IProductGroupRepository
    {
        /// <summary>
        /// Resolved from the host on every access rather than stored.
        /// </summary>
        private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();
        public EfProductGroupRepository()
        {
            SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<ProductsDbContext>>().CreateDbContext());
        }

        public async override Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
        {
            //*** Kontrol 1
            var retVal = await HostManager.GetRequiredService<IProductRepository>().AnyAsync(x => x.ProductGroupId == id);
            retVal.TryGetData(out var exists);
            if (exists)
            {
                // The details text names the group id that still has products, apart from the
                // localized message.
                return ServiceResponseBuilder.Failure<bool>(L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"], details: $"Found products with ProductGroupId={id}");
            }

            return await base.OnBeforeDelete(id);
        }

        public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate)
        {
            var retVal = await ExecuteSql<ProductGroupBusinessAmountTotalsEntity>(SqlScripts.ProductGroupBusinessAmountTotalsQuery(startDate, endDate));
            if (!retVal.IsSuccess)
            {
                // A failed query passes its status through with no data, so the grid request is
                // never applied.
                return ServiceResponseBuilder.FromResult<DataSourceResult>(retVal, default);
            }

            // ToDataSourceResult applies the request's filtering, sorting and paging in memory to
            // the rows the SQL returned.
            return ServiceResponseBuilder.FromResult(retVal, retVal.Data.ToDataSourceResult(dataSourceRequest));
        }
    }
}
