/*
 * Reads customer activity rows from the customers database through a configured SQL script. It
 * returns them either shaped for a Telerik grid request or as a plain list. Both methods run the
 * same script through the base ExecuteSql and pass on its success or failure state.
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

public class EfCustomerActivityRepository : ZalnoRenRepository<CustomerActivityEntity, Guid>,
    ICustomerActivityRepository
{
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    public EfCustomerActivityRepository()
    {
        // Each repository instance builds its own database context from the registered factory
        // when it is constructed.
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<CustomersDbContext>>().CreateDbContext());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(
        DataSourceRequest dataSourceRequest)
    {
        // Execute the SQL query with the request filters applied
        var result = await ExecuteSql<ListOfCustomerActivity>(SqlScripts.CustomerActivityListQuery,
            dataSourceRequest.Filters, Array.Empty<object>());
        // Clearing the filters changes the caller's request, so the in-memory step below applies
        // only sorting, paging and grouping and does not filter the rows a second time.
        dataSourceRequest.Filters.Clear();

        if (!result.TryGetData(out var ll))
            return ServiceResponseBuilder.FromResult<DataSourceResult>(result, null);

        return ServiceResponseBuilder.FromResult(result, await ll.AsEnumerable().ToDataSourceResultAsync(dataSourceRequest));
    }

    public async Task<ServiceResponse<List<ListOfCustomerActivity>>> GetDetailListAsync()
    {
        var result = await ExecuteSql<ListOfCustomerActivity>(SqlScripts.CustomerActivityListQuery,
            Array.Empty<object>());
        // A failed query gives an empty list rather than null, and the failure is carried in the
        // response.
        return result.TryGetData(out var ll)
            ? ServiceResponseBuilder.FromResult(result, ll)
            : ServiceResponseBuilder.FromResult(result, new List<ListOfCustomerActivity>());
    }
}
