/*
 * A customer search view model exposes three async commands that open the create, edit or
 * duplicate customer views through AppCommands. Each call passes the same completion callback,
 * which forwards the view's result to the caller-assigned AfterComplete delegate when one is set.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.Wpf;
using Obmerio.Wpf.Helpers;
using System;
using System.Dynamic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.ViewModels
{
    public class CustomerSearchViewModel : Obmerio.Core.ViewModels.BindableBase, ICustomerSearchViewModel
    {
        /// <summary>
        /// Resolved from HostManager on every read rather than cached.
        /// </summary>
        public ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

        public IAsyncCommand NewCustomerCommand { get; }
        public IAsyncCommand EditCustomerCommand { get; }
        public IAsyncCommand DuplicateCustomerCommand { get; }
        public CustomerSearchViewModel()
        {
            // Edit and duplicate take the customer Guid as the command parameter, while new takes
            // none.
            EditCustomerCommand = new AsyncCommand<Guid>(OnEditCustomer);
            DuplicateCustomerCommand = new AsyncCommand<Guid>(OnDuplicateCustomer);
            NewCustomerCommand = new AsyncCommand(OnNewCustomer);
        }
        /// <summary>
        /// Assigned by the host; while it is null, completion results are dropped.
        /// </summary>
        public Func<Object, Task> AfterComplete { get; set; }
        private async Task OnAfterComplete(dynamic dto)
        {
            if (this.AfterComplete is not null)
            {
                await this.AfterComplete(dto);
            }
            await Task.CompletedTask;
        }

        public virtual Task OnDuplicateCustomer(Guid id)
        {
            // Duplicate passes the same "AddCustomer" key as a new customer, plus the selected id.
            return AppCommands.ShowDuplicateView("AddCustomer", id, afterComplete: async (m) =>
            {
              await  OnAfterComplete(m);
            });
        }
        public virtual Task OnEditCustomer(Guid id)
        {
            return AppCommands.ShowEditView("EditCustomer", id, afterComplete : OnAfterComplete);
        }

        public virtual Task OnNewCustomer()
        {
            return AppCommands.ShowCreateView("AddCustomer", afterComplete : OnAfterComplete);
        }
    }
}
