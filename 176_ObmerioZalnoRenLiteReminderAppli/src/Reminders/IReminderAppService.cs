using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Reminders;

/// <summary>
/// Reminder service over its create, update and list dtos, plus the detail grid (reminders with
/// their shipment and customer fields).
/// </summary>
public interface IReminderAppService : IReminderAppService<CreateReminderInput, UpdateReminderInput, ReminderDto, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
}

/// <summary>
/// Open form of the reminder service; IReminderAppService closes it.
/// </summary>
public interface IReminderAppService<TCreateDto, TUpdateDto, TListDto, TKey> : IAppService<TCreateDto, TUpdateDto, TListDto, TKey>
    where TCreateDto : IDto<TKey>, new()
    where TUpdateDto : IDto<TKey>, new()
    where TListDto : IDto<TKey>, new()
{
}
