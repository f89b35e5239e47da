using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.EntityFrameworkCore.Generic;
using Microsoft.EntityFrameworkCore;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Services;

/// <summary>
/// Customer groups backed by CustomersDbContext. Deleting a group is refused while customers
/// reference it.
/// </summary>
public class CustomerGroupDataService : ZalnoRenDataService<CustomerGroupEntity, int>, ICustomerGroupDataService
{
    /// <summary>
    /// The script service is resolved from HostManager on every access rather than stored on the
    /// instance.
    /// </summary>
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    public CustomerGroupDataService() : base()
    {
        var dbContextFactory = HostManager.GetRequiredService<IGenericDbContextFactory<CustomersDbContext>>();
        // One context is created per service instance and used for all of its calls.
        SetDbContext(dbContextFactory.CreateDbContext());
    }

    /// <summary>
    /// Delete öncesi kontrol - Bu müşteri grubuna atanmış müşteri varsa silmeyi engelle
    /// </summary>
    public override async Task<ServiceResponse<bool>> OnBeforeDelete(int id)
    {
        // Check if there are any customers assigned to this customer group
        var hasCustomers = await HostManager.GetRequiredService<ICustomerDataService>()
            .AnyAsync(c => c.CustomerGroupId == id);
        
        // Only a true result blocks deletion. When hasCustomersResult is false, the base delete
        // checks run.
        hasCustomers.TryGetData(out var hasCustomersResult);
        if (hasCustomersResult)
        {
            return ServiceResponseBuilder.Failure<bool>(
                L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"], 
                null, 
                $"Found customers with CustomerGroupId={id}");
        }

        // The customer check runs before the base checks, so the "associated records" message
        // takes precedence.
        return await base.OnBeforeDelete(id);
    }
    
    /// <summary>
    /// Get customer group detailed list with business amount totals
    /// </summary>
    /// <param name="dataSourceRequest">Grid request parameters</param>
    /// <param name="startDate">Start date filter</param>
    /// <param name="endDate">End date filter</param>
    /// <returns>DataSourceResult containing customer group business amount totals</returns>
    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(
        DataSourceRequest dataSourceRequest,
        DateTime? startDate,
        DateTime? endDate)
    {
        // startDate and endDate go into the SQL script. Filtering, sorting, paging and grouping
        // are not part of it.
        var queryResult = await ExecuteSql<CustomerGroupBusinessAmountTotals>(SqlScripts.CustomerGroupBusinessAmountTotalsQuery(startDate, endDate));

        if (!queryResult.IsSuccess)
        {
            // A failed query keeps its status and messages and returns no grid data.
            return ServiceResponseBuilder.FromResult<DataSourceResult>(queryResult, null);
        }

        // Telerik DataSourceRequest with filters, sorting, paging, grouping
        var processedData = queryResult.Data.ToDataSourceResult(dataSourceRequest);
        
        // The query's response status is reused and carries the processed grid result.
        return ServiceResponseBuilder.FromResult(queryResult, processedData);
    }
}
