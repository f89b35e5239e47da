using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Reminder.Domain.Repositories;

/// <summary>
/// Reminder storage: the generic contract plus the due lists and the detail grid the data
/// service also offers.
/// </summary>
public interface IReminderRepository :
    IRepository<ReminderEntity, Guid>,
    IListRepository<ReminderEntity, Guid>
{
    Task<ServiceResponse<List<ReminderEntity>>> GetTodayListAsync();
    Task<ServiceResponse<List<ReminderEntity>>> GetThisWeekListAsync();
    /// <summary>
    /// Rows are ListOfReminder records (reminder with its shipment and customer fields).
    /// </summary>
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
}
