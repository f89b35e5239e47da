/*
 * Drives the dialog for adding or editing a customer activity. Picking a customer in the embedded
 * search view model writes its Id into Model.CustomerId. The model's CustomerChanged event then
 * loads that customer's detail through a customer service taken from the host, and stores the
 * result in Model.Customer. Two commands, usable only while a non-empty customer id is set, open
 * the customer edit view or that customer's transaction list. New records start with the current
 * time as their activity date.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerActivities;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.ViewModels;
using Obmerio.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerTransactions;
using Obmerio.Wpf.Common;
using Obmerio.Wpf.Helpers;
using Obmerio.Core;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

public class AddCustomerActivityViewModel : AddViewModel<Guid, CreateCustomerActivityInput, UpdateCustomerActivityInput, CustomerActivityDto, ICustomerActivityAppService>
{
    /// <summary>
    /// This is an expression-bodied property, so every access asks the host for the service again
    /// instead of holding one instance.
    /// </summary>
    private ICustomerAppService customerDataService => Obmerio.Core.Common.HostManager.GetRequiredService<ICustomerAppService>();
    public CustomerSearchViewModel CustomerSearchViewModel { get; }
    public IAsyncCommand CustomerTransactionListCommand { get; }
    public IAsyncCommand EditCustomerCommand { get; }
    public AddCustomerActivityViewModel(ICustomerActivityAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "CustomerActivity_AddNewTitle";
        EditTitleResourceKey = "CustomerActivity_EditTitle";
        DuplicateTitleResourceKey = "CustomerActivity_DuplicateTitle";
        ShowSaveButton = true;
        EditDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 500, Width = 520 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 500, Width = 520 };
        CustomerTransactionListCommand = new AsyncCommand(OnCustomerTransactionListCommand, CanCustomerTransactionListCommand);
        EditCustomerCommand = new AsyncCommand(OnEditCustomerCommand, CanEditCustomerCommand);
        CustomerSearchViewModel = new CustomerSearchViewModel();
        // The callback reads Id through dynamic, so the object passed in must expose an Id
        // assignable to Model.CustomerId at runtime, or the binder throws.
        CustomerSearchViewModel.AfterComplete = async (customerDto) =>
        {
            Model.CustomerId = ((dynamic)customerDto).Id;
            await Task.CompletedTask;
        };
        // Any change to the customer id, including the one made by the search callback above,
        // reloads Model.Customer.
        Model.CustomerChanged += async (s, e) => await Model_CustomerChangedAsync(s, e);
    }
    /// <summary>
    /// Example: a null Model gives null == true, which is false, and a Guid.Empty id is false too,
    /// so the command only runs once a real customer is chosen.
    /// </summary>
    private bool CanCustomerTransactionListCommand() => Model?.CustomerId.HasValue == true && Model.CustomerId.Value != Guid.Empty;
    private bool CanEditCustomerCommand() => Model?.CustomerId.HasValue == true && Model.CustomerId.Value != Guid.Empty;

    /// <summary>
    /// Müşteri değiştiğinde tam müşteri DTO'sunu yükler (detay endpoint'inden).
    /// </summary>
    private async Task Model_CustomerChangedAsync(object sender, Guid? customerId)
    {
        // A cleared or empty id drops the loaded customer and makes no service call.
        if (!customerId.HasValue || customerId.Value == Guid.Empty)
        {
            Model.Customer = null;
            return;
        }

        var savedCustomerResponse = await customerDataService.GetDetailByIdAsync(customerId.Value);
        // A failed response leaves Model.Customer null and throws nothing, so the view shows no
        // customer.
        Model.Customer = savedCustomerResponse.IsSuccess ? savedCustomerResponse.Data : null;
    }

    private async Task OnEditCustomerCommand()
    {
        // Repeats the can-execute rule, so a direct call without a customer does nothing.
        if (Model?.CustomerId is null || Model.CustomerId == Guid.Empty) return;
        await AppCommands.ShowEditView("EditCustomer", Model.CustomerId);
    }
    private async Task OnCustomerTransactionListCommand()
    {
        // The action configures the list view model before it is shown. The all-dates filter stops
        // a default date range from hiding older transactions.
        var options = new Action<ListOfCustomerTransactionViewModel>(options =>
        {
            options.DateRangeFilter.FilterType = DateRangeFilterType.All;
            options.CustomerId = Model.CustomerId;
        });
        await AppCommands.ShowListView("ListOfCustomerTransaction", options);
    }

    public override void OnCreateViewModel()
    {
        // The date is set before the base call, so it is already on the model when the base
        // creation logic continues.
        Model.ActivityDate = DateTime.Now;
        base.OnCreateViewModel();
    }
}
