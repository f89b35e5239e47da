/*
 * Drives the reminder list: add, edit and duplicate open the registered reminder views, Remark can
 * be quick-filtered, and a RemindingDate range filter reloads the list when it changes. A second
 * command opens the invoice tied to the selected reminder.
 */
using Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Reminders;
using DevExpress.Mvvm;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Obmerio.Core.Common;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Reminder.Wpf.ViewModels;

public class ListOfReminderViewModel : ListOfViewModel<Guid, CreateReminderInput, UpdateReminderInput, ReminderDto, IReminderAppService>
{
    public ListOfReminderViewModel(IReminderAppService dataService) : base(dataService)
    {
        ListTitleResourceKey = "Reminder_ListTitle";
        AddViewName = nameof(Views.AddReminder);
        EditViewName = nameof(Views.EditReminder);
        DuplicateViewName = nameof(Views.AddReminder);
        EntityQuickFilterFields = ["Remark"];
        EditInvoice = new AsyncCommand(OnEditInvoice, CanEditInvoice);
        DateRangeFilter = new DateRangeFilterViewModel("RemindingDate", true);
        DateRangeFilter.Refresh += async (s, e) => await RefreshAsync();
    }

    public DateRangeFilterViewModel DateRangeFilter{ get;set; }
    
    public IAsyncCommand EditInvoice { get; }
    
    private bool CanEditInvoice()
    {
        // Enabled only when a selected reminder carries a transaction id; the null-forgiving
        // operators in OnEditInvoice rely on this check.
        return SelectedRecord is {TransactionId: not null};
    }

    private async Task OnEditInvoice()
    {
        await AppCommands.ShowEditView("AddOrEditInvoice", SelectedRecord!.TransactionId!.Value);
    }
    
    protected override async Task OnEntityFilter()
    {
        // When no date range is chosen, nothing is added and only the base filtering applies.
        if (DateRangeFilter.Filters != null)
        {
            entityDataSourceRequest.Filters.Add(DateRangeFilter.Filters);
        }
        
        await base.OnEntityFilter();
    }
}
