using Obmerio.Core.Data;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Reminders;

/// <summary>
/// Reminder service over its create, update and list dtos, plus the detail grid (reminders with
/// their shipment and customer fields).
/// </summary>
public interface IReminderAppService : IAppService<CreateReminderInput, UpdateReminderInput, ReminderDto, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
}
