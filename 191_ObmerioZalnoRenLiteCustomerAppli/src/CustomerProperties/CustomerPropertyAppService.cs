/*
 * Turns one customer's properties into DTOs. GetPropertiesAsync asks the property repository for
 * that customer's entities and copies each into a new CustomerPropertyDto, keeping the
 * repository's status fields. The constructor gives the same repository to the generic base class
 * and also keeps it here.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerProperties;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.CustomerProperties;

public class CustomerPropertyAppService : CustomerPropertyAppService<CreateCustomerPropertyInput, UpdateCustomerPropertyInput, CustomerPropertyDto>, ICustomerPropertyAppService
{
    private readonly ICustomerPropertyRepository customerPropertyRepository;

    public CustomerPropertyAppService(ICustomerPropertyRepository customerPropertyRepository)
        : base(customerPropertyRepository)
    {
        this.customerPropertyRepository = customerPropertyRepository;
    }

    public async Task<ServiceResponse<List<CustomerPropertyDto>>> GetPropertiesAsync(Guid customerId)
    {
        var response = await customerPropertyRepository.GetPropertiesAsync(customerId);
        // Status, message, details and exception pass through unchanged. Data stays null when the
        // repository returned no list, and an empty list maps to an empty list.
        return new ServiceResponse<List<CustomerPropertyDto>>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data?.Select(e => e.EntityToModel(new CustomerPropertyDto())).ToList()
        };
    }
}
