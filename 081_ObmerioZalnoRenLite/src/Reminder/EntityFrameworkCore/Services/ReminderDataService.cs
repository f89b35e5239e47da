/*
 * Serves reminder queries over a RemindersDbContext that the constructor creates from a factory
 * resolved through HostManager. The today and this-week lists filter on RemindingDate through the
 * inherited GetListAsync. The detail list runs a SQL script with the request's filters, then lets
 * Telerik apply the request's remaining paging and sorting to the returned rows.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.ReportModels;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.Services;

public class ReminderDataService : ZalnoRenDataService<ReminderEntity, Guid>, IReminderDataService
{
    /// <summary>
    /// Resolved from HostManager on every access rather than being cached in a field.
    /// </summary>
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    public ReminderDataService()
    {
        var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<RemindersDbContext>>().CreateDbContext();

        SetDbContext(dbContext);
    }

    /// <summary>
    /// DateTime.Today has a zero time part, so only reminders dated exactly at midnight today
    /// match.
    /// </summary>
    public async Task<ServiceResponse<List<ReminderEntity>>> GetTodayListAsync() => await GetListAsync(r => r.RemindingDate == DateTime.Today);

    public async Task<ServiceResponse<List<ReminderEntity>>> GetThisWeekListAsync() =>
    await GetListAsync(r => r.RemindingDate >= DateTime.Today.StartOfWeek(DayOfWeek.Monday));

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        var serviceResponse = await ExecuteSql<ListOfReminder>(SqlScripts.ReminderListQuery, dataSourceRequest.Filters);

        // The SQL has already applied the filters, so they are cleared to keep
        // ToDataSourceResultAsync from applying them again.
        dataSourceRequest.Filters.Clear();

        if (!serviceResponse.IsSuccess)
        {
            // Carries the failed SQL response's status forward with null data.
            return ServiceResponseBuilder.FromResult<DataSourceResult>(serviceResponse, null);
        }

        return ServiceResponseBuilder.FromResult(serviceResponse, await serviceResponse.Data.ToDataSourceResultAsync(dataSourceRequest));
    }
}
