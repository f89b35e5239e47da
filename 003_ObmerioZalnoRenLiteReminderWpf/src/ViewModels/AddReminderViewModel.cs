/*
 * Configures the add-reminder screen on top of the generic add view model. It names the resource
 * keys for the new, edit and duplicate titles. It also gives both the create and the edit dialogs
 * the same transaction-sized layout of 370 by 360.
 */
using Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Reminders;
using Obmerio.Wpf.ViewModels;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Reminder.Wpf.ViewModels;

public class AddReminderViewModel : AddViewModel<Guid, CreateReminderInput, UpdateReminderInput, ReminderDto, IReminderAppService>
{
    public AddReminderViewModel(IReminderAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = nameof(ResourceKeys.Reminder_AddNewTitle);
        EditTitleResourceKey = nameof(ResourceKeys.Reminder_EditTitle);
        DuplicateTitleResourceKey = nameof(ResourceKeys.Reminder_DuplicateTitle);
        EditDialogOptions = new()
        {
            Size = DialogSize.Transaction,
            Height = 370,
            Width = 360
        };
        CreateDialogOptions = new()
        {
            Size = DialogSize.Transaction,
            Height = 370,
            Width = 360
        };
    }
}
