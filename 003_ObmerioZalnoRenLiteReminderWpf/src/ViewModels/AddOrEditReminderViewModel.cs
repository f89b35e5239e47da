/*
 * Configures the add-or-edit dialog for reminder entities keyed by Guid. All load and save
 * behaviour comes from the generic base, which receives the reminder data service. This subclass
 * only supplies title resource keys and dialog sizes.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Reminder.Wpf.ViewModels;

public class AddOrEditReminderViewModel : AddOrEditViewModel<ReminderEntity, Guid, AddOrEditReminderDto, IReminderDataService>
{
    public AddOrEditReminderViewModel(IReminderDataService dataService) : base(dataService)
    {
        // Resource keys name the localized titles for add, edit and duplicate modes.
        AddNewTitleResourceKey = "Reminder_AddNewTitle";
        EditTitleResourceKey = "Reminder_EditTitle";
        DuplicateTitleResourceKey = "Reminder_DublicateTitle";

        // Edit and create dialogs share identical large sizing, 370 high and 360 wide.
        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Height = 370,
            Width = 360,
        };

        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Height = 370,
            Width = 360,
        };
    }
}
