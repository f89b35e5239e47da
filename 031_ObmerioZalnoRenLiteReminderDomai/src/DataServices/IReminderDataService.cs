/*
 * Declares reminder data access keyed by Guid, adding today, this-week and detail list queries to
 * the generic single-item and list contracts.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Reminder.Domain.DataServices;

public interface IReminderDataService:
    IDataService<ReminderEntity, Guid>,
    IListDataService<ReminderEntity, Guid>
{
    Task<ServiceResponse<List<ReminderEntity>>> GetTodayListAsync();
    Task<ServiceResponse<List<ReminderEntity>>> GetThisWeekListAsync();
    /// <summary>
    /// The Telerik request carries the paging, sorting and filtering, and the result returns the
    /// shaped page.
    /// </summary>
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
}
