using Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Dtos;

namespace Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Reminders;

/// <summary>
/// Input for adding a reminder: the fields and the date rule of the add/edit form.
/// </summary>
public class CreateReminderInput : AddOrEditReminderDto
{
}
