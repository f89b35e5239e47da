/*
 * Manages customer groups in the customers database. It blocks deleting a group that customers
 * still reference and reports per-group business amount totals for an optional date range. The
 * delete guard queries the customer repository before handing off to the base check. The report
 * runs a generated SQL script and shapes its rows for a Telerik grid request.
 */
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Repositories;

public class EfCustomerGroupRepository : ZalnoRenRepository<CustomerGroupEntity, Guid>, ICustomerGroupRepository
{
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    public EfCustomerGroupRepository()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<CustomersDbContext>>().CreateDbContext());
    }

    public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
    {
        // Check if any customers use this group and block deletion
        var hasCustomers = await HostManager.GetRequiredService<ICustomerRepository>()
            .AnyAsync(x => x.CustomerGroupId == id);
        // If the lookup fails, TryGetData returns false and deletion is not blocked here, so the
        // decision falls to the base check.
        if (hasCustomers.TryGetData(out var exist) && exist)
            return ServiceResponseBuilder.Failure<bool>(
                L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"],
                null,
                $"Found customers with CustomerGroupId={id}");

        return await base.OnBeforeDelete(id);
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(
        DataSourceRequest dataSourceRequest,
        DateTime? startDate,
        DateTime? endDate)
    {
        var sql = SqlScripts.CustomerGroupBusinessAmountTotalsQuery(startDate, endDate);
        var result = await ExecuteSql<CustomerGroupBusinessAmountTotals>(sql, Array.Empty<object>());

        if (!result.IsSuccess)
            return ServiceResponseBuilder.FromResult<DataSourceResult>(result, null);

        var query = result.Data.AsEnumerable();
        // Unlike the activity list, the filters stay on the request, so its filters, sorting and
        // paging are all applied to the rows in memory.
        return ServiceResponseBuilder.FromResult(result, query.ToDataSourceResult(dataSourceRequest));
    }
}
