/*
 * Drives the customer activity edit dialog. Picking a customer in CustomerSearchViewModel sets
 * Model.CustomerId, and the model's CustomerChanged event then loads that customer's details into
 * Model.Customer. Two commands are enabled only while a non-empty customer id is set: one opens
 * the customer's edit view, and the other opens the customer's transaction list filtered to the
 * current month.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerActivities;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.ViewModels;
using Obmerio.Wpf.Common;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using System;
using System.Threading.Tasks;
using Obmerio.Core.Dtos;
using DevExpress.Mvvm.Native;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

/// <summary>
/// Müşteri Dönüşüm & Aktivite edit dialog viewmodel'i.
/// EditViewModel pattern'u ile create/edit/duplicate desteği.
/// </summary>
public class EditCustomerActivityViewModel : EditViewModel<Guid,
    CreateCustomerActivityInput,
    UpdateCustomerActivityInput,
    CustomerActivityDto,
    ICustomerActivityAppService>
{
    private ICustomerAppService customerDataService => HostManager.GetRequiredService<ICustomerAppService>();
    public CustomerSearchViewModel CustomerSearchViewModel { get; }
    
    public IAsyncCommand CustomerTransactionListCommand { get; }
    public IAsyncCommand EditCustomerCommand { get; }

    public EditCustomerActivityViewModel(ICustomerActivityAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "CustomerActivity_AddNewTitle";
        EditTitleResourceKey = "CustomerActivity_EditTitle";
        DuplicateTitleResourceKey = "CustomerActivity_DuplicateTitle";

        ShowSaveButton = true;

        EditDialogOptions = new DialogOptions
            { Size = DialogSize.Custom, Height = 500, Width = 520 };

        CreateDialogOptions = new DialogOptions
            { Size = DialogSize.Custom, Height = 500, Width = 520 };

        CustomerTransactionListCommand = new AsyncCommand(OnCustomerTransactionListCommand, CanCustomerTransactionListCommand);
        EditCustomerCommand = new AsyncCommand(OnEditCustomerCommand, CanEditCustomerCommand);
        
        CustomerSearchViewModel = new CustomerSearchViewModel();
        CustomerSearchViewModel.AfterComplete = async (customerDto) =>
        {
            // Id is read through dynamic, so it is bound at runtime and an item without an Id
            // member throws.
            Model.CustomerId = ((dynamic)customerDto).Id;
            await Task.CompletedTask;
        };

        // Model is dereferenced here, so it must already be set when the base constructor returns;
        // the handler runs on every customer change, including one made through the search above.
        Model.CustomerChanged += async (s, e) => await Model_CustomerChangedAsync(s, e);
    }

    private bool CanCustomerTransactionListCommand()
    {
        return Model?.CustomerId != null && Model.CustomerId != Guid.Empty;
    }

    private bool CanEditCustomerCommand()
    {
        return Model?.CustomerId != null && Model.CustomerId != Guid.Empty;
    }

    private async Task Model_CustomerChangedAsync(object? sender, Guid? customerId)
    {
        // A cleared or empty id also clears the loaded customer, so details of the previous
        // customer are not left showing.
        if (customerId == null || customerId == Guid.Empty)
        {
            Model.Customer = null;
            return;
        }

        var result = await customerDataService.GetDetailByIdAsync(customerId.Value);
        // A failed lookup leaves Model.Customer null rather than keeping the previous customer.
        Model.Customer = result.IsSuccess ? result.Data : null;
    }
    
    private async Task OnEditCustomerCommand() 
    {
        // Repeats the CanExecute condition, so a direct call with no customer does nothing.
        if (Model?.CustomerId == null || Model.CustomerId == Guid.Empty)
            return;

        await AppCommands.ShowEditView("EditCustomer", Model.CustomerId);
    }

    private async Task OnCustomerTransactionListCommand()
    {
        // Model.CustomerId is read when the list view invokes this callback, not when the callback
        // is built.
        Action<ListOfCustomerTransactionViewModel> setOptions = options =>
        {
            options.DateRangeFilter.FilterType = DateRangeFilterType.ThisMonth;
            options.CustomerId = Model.CustomerId;
        };

        await AppCommands.ShowListView<ListOfCustomerTransactionViewModel>("ListOfCustomerTransaction", setOptions);
    }
}
