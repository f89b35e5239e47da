/*
 * Contract for the customer property service: the shared application-service interface for
 * property inputs, DTO and Guid key, plus a call returning one customer's properties.
 */
using Obmerio.Core.Data;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerProperties;

public interface ICustomerPropertyAppService : IAppService<CreateCustomerPropertyInput, UpdateCustomerPropertyInput, CustomerPropertyDto, Guid>
{
    Task<ServiceResponse<List<CustomerPropertyDto>>> GetPropertiesAsync(Guid customerId);
}
