/*
 * Sets up the edit-reminder screen over the generic edit view model. It uses the same title
 * resource keys and the same 370 by 360 transaction dialog sizes as the add screen.
 */
using Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Reminders;
using Obmerio.Wpf.ViewModels;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Reminder.Wpf.ViewModels;

public class EditReminderViewModel : EditViewModel<Guid, CreateReminderInput, UpdateReminderInput, ReminderDto, IReminderAppService>
{
    public EditReminderViewModel(IReminderAppService appService): base(appService) {
        // nameof turns each ResourceKeys member into its own name, so renaming a key breaks the
        // build rather than the lookup.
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
