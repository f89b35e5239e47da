/*
 * Wraps the customer repository's detail queries and turns each domain list row into a
 * CustomerDto. Each method awaits one repository call, then maps rows with EntityToModel while
 * keeping the repository's status.
 */
using Autofac;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Customers;

public class CustomerAppService(ICustomerRepository customerRepository)
    : CustomerAppService<CreateCustomerInput, UpdateCustomerInput, CustomerDto>(customerRepository), ICustomerAppService
{
    private readonly ICustomerRepository customerRepository = customerRepository;


    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        // A null request fails here, before any repository call.
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        var result = await customerRepository.GetDetailListAsync(dataSourceRequest);
        if (result.Data is not null)
        {
            // Items must be ListOfCustomer rows or Cast throws; only the page's row list is
            // replaced, so the result's other fields stay as the repository set them.
            result.Data.Data = result.Data.Data.Cast<Domain.ReportModels.ListOfCustomer>()
                .Select(e => e.EntityToModel(new CustomerDto())).ToList();
        }

        return result;
    }

    public async Task<ServiceResponse<CustomerDto>> GetDetailByIdAsync(Guid id)
    {
        ServiceResponse<Domain.ReportModels.ListOfCustomer> response =
            await customerRepository.GetDetailByIdAsync(id);
        // With no record, Data is null and null goes to FromResult.
        return response.FromResult(response.Data?.EntityToModel(new CustomerDto()));
    }

    public async Task<ServiceResponse<List<CustomerDto>>> GetDetailListAsync()
    {
        var response = await customerRepository.GetDetailListAsync();
        // Status fields are copied one by one so a failed query keeps its message and exception; a
        // null list stays null.
        return new ServiceResponse<List<CustomerDto>>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data?.Select(customer => customer.EntityToModel(new CustomerDto())).ToList()
        };
    }
}
