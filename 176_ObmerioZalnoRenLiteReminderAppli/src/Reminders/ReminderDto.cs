using Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Dtos;

namespace Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Reminders;

/// <summary>
/// Reminder row of the lists: the list form (reminder fields, and in the detail grid the linked
/// transaction's shipment fields and customer name) with the internal number.
/// </summary>
public class ReminderDto : ListOfReminderDto
{
    public int InternalId { get; set; }
}
