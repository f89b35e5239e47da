using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.DataServices;

/// <summary>
/// Data service implementation for managing bulk short message operations using EF Core.
/// </summary>
public class BulkShortMessageDataService : GenericDataServiceBase, IBulkShortMessageDataService
{
    public BulkShortMessageDataService()
    {
        // Looked up once per instance, so IGenericDbContextFactory must already be available from
        // HostManager when this service is constructed.
        IGenericDbContextFactory contextFactory =
            HostManager.GetRequiredService<IGenericDbContextFactory>();

        // The delegate calls CreateDbContext each time it is invoked, so a context comes from the
        // factory on demand rather than being held by this instance.
        SetContextFactory(() => contextFactory.CreateDbContext());
    }

    /// <summary>
    /// Looked up from HostManager on every access; nothing is cached here.
    /// </summary>
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    /// <summary>
    /// Retrieves a list of customer balances using the customer list query.
    /// </summary>
    /// <param name="startDate">The start date of the period; not applied to the query.</param>
    /// <param name="endDate">The end date of the period; not applied to the query.</param>
    /// <returns>A task that represents the asynchronous operation. The task result contains a service response with a list of customer balance records.</returns>
    public async Task<ServiceResponse<List<CustomerBalance>>> GetCustomerBalancesAsync(
        DateTime? startDate,
        DateTime? endDate
    )
    {
        // startDate and endDate are never passed on, so every call runs the same query, including
        // when both are null.
        return await ExecuteSql<CustomerBalance>(SqlScripts.CustomerListQuery);
    }
}
