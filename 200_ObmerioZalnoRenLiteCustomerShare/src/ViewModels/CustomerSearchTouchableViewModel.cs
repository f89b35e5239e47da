/*
 * Backs the touch customer search view. It holds the search text and the selected row, and exposes
 * async commands that open the create, edit and duplicate customer views through AppCommands. Each
 * opened view reports back through OnAfterComplete, which passes the result on to the
 * AfterComplete callback when one is set. Row selection reaches callers through the
 * CustomerSelected callback, which the view invokes directly.
 */
using System;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.Wpf.Helpers;

namespace Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.ViewModels;

public class CustomerSearchTouchableViewModel : Obmerio.Core.ViewModels.BindableBase
{
    public ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
    public DynamicCache DataCache => DynamicCache.Instance;
    private string searchText;
    private CustomerDto selectedItem;

    public CustomerSearchTouchableViewModel()
    {
        EditCustomerCommand = new AsyncCommand<Guid>(OnEditCustomer);
        DuplicateCustomerCommand = new AsyncCommand<Guid>(OnDuplicateCustomer);
        NewCustomerCommand = new AsyncCommand(OnNewCustomer);
        SelectCustomerCommand = new AsyncCommand<Guid>(OnSelectCustomer);
    }

    public IAsyncCommand NewCustomerCommand { get; }
    public IAsyncCommand EditCustomerCommand { get; }
    public IAsyncCommand DuplicateCustomerCommand { get; }
    public IAsyncCommand SelectCustomerCommand { get; internal set; }
    public CustomerDto SelectedItem
    {
        get { return selectedItem; }
        set { SetProperty(ref selectedItem, value); }
    }

    private Task OnSelectCustomer(Guid id)
    {
        return Task.CompletedTask;
    }
    /// <summary>
    /// The view's row double-click invokes this with the focused row cast to CustomerDto, which is
    /// null when the row is not a CustomerDto.
    /// </summary>
    public Func<CustomerDto, Task> CustomerSelected { get; set; }
    
    private async Task OnCustomerSelected(CustomerDto dto)
    {
        if (CustomerSelected != null) await CustomerSelected.Invoke(dto);
        await Task.CompletedTask;
    }

    public Func<object, Task> AfterComplete { get; set; }

    private async Task OnAfterComplete(dynamic dto)
    {
        // With no handler assigned, the result from the opened view is discarded.
        if (AfterComplete != null) await AfterComplete.Invoke(dto);
    }

    public virtual Task OnDuplicateCustomer(Guid id)
    {
        // Duplication opens the same AddCustomer view used for creation, seeded with the source
        // customer's id.
        return AppCommands.ShowDuplicateView("AddCustomer", id, null, async m => { await OnAfterComplete(m); });
    }

    public virtual Task OnEditCustomer(Guid id)
    {
        return AppCommands.ShowEditView("EditCustomer", id, null, OnAfterComplete);
    }

    public virtual Task OnNewCustomer()
    {
        return AppCommands.ShowCreateView("AddCustomer", null, OnAfterComplete);
    }
    
    public string SearchText
    {
        get => searchText;
        set => SetProperty(ref searchText, value);
    }
}
