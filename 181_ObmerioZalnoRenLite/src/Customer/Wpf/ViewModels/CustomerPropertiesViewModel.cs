/*
 * Keeps an observable list of one customer's name/value properties in step with a customer
 * property app service. LoadAsync fills the list. Add, update and delete call the service first
 * and change the list only when the response reports success. GetValue searches just this
 * in-memory list, so it reflects only what was loaded or changed through this view model.
 */
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerProperties;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels
{
    public class CustomerPropertiesViewModel : BindableBase
    {
        /// <summary>
        /// Resolved from HostManager on every access, not cached.
        /// </summary>
        private ICustomerPropertyAppService customerPropertyDataService => Obmerio.Core.Common.HostManager.GetRequiredService<ICustomerPropertyAppService>();
        public ObservableCollection<CustomerPropertyDto> Properties { get; } = new();
        public async Task LoadAsync(Guid customerId)
        {
            // Clearing before the guard means an empty id leaves the list empty rather than
            // showing the previous customer.
            Properties.Clear();
            if (customerId == Guid.Empty)
                return;


            var response = await customerPropertyDataService.GetPropertiesAsync(customerId);
            // When no data is returned, the list stays empty and the response is not passed on to
            // the caller.
            if (response.TryGetData(out var list))
            {
                foreach (var item in list)
                    Properties.Add(item);
            }
        }
        public async Task<ServiceResponse<CreateCustomerPropertyInput>> AddAsync(Guid customerId, string name, string value)
        {
            var input = new CreateCustomerPropertyInput
            {
                CustomerId = customerId,
                Name = name,
                Value = value
            };

            var response = await customerPropertyDataService.AddAsync(input);
            if (response.IsSuccess)
            {
                // The new entry's Id comes from the returned data, not from the input sent.
                Properties.Add(new CustomerPropertyDto
                {
                    Id = response.Data.Id,
                    CustomerId = response.Data.CustomerId,
                    Name = response.Data.Name,
                    Value = response.Data.Value,
                });
            }

            return response;
        }
        public async Task<ServiceResponse<UpdateCustomerPropertyInput>> UpdateAsync(CustomerPropertyDto dto)
        {
            var input = new UpdateCustomerPropertyInput
            {
                Id = dto.Id,
                CustomerId = dto.CustomerId,
                Name = dto.Name,
                Value = dto.Value
            };

            var response = await customerPropertyDataService.UpdateAsync(dto.Id, input);
            if (response.IsSuccess)
            {
                // If dto is not in Properties, the service update still stands but the list is
                // left unchanged. Assigning by index replaces the item, so bound views receive a
                // replace notification.
                var index = Properties.IndexOf(dto);
                if (index >= 0)
                {
                    Properties[index] = new CustomerPropertyDto
                    {
                        Id = response.Data.Id,
                        CustomerId = response.Data.CustomerId,
                        Name = response.Data.Name,
                        Value = response.Data.Value,
                    };
                }
            }

            return response;
        }
        public async Task<ServiceResponse<Boolean>> DeleteAsync(CustomerPropertyDto dto)
        {
            // The item is removed only after the service reports success.
            var response = await customerPropertyDataService.DeleteAsync(dto.Id);
            if (response.IsSuccess)
            {
                Properties.Remove(dto);
            }

            return response;
        }
        /// <summary>
        /// Uses an ordinal, case-sensitive match and returns the first entry with that name. The
        /// default is returned when nothing matches, including before LoadAsync.
        /// </summary>
        public string? GetValue(string name, string? defaultValue = null)
        {
            foreach(var item in Properties)
            {
                if (string.Equals(item.Name, name, StringComparison.Ordinal))
                    return item.Value;
            }

            return defaultValue;
        }
    }
}
