/*
 * Contract for the customer service: the shared application-service interface for customer inputs,
 * DTO and Guid key, plus a detail read by id, a Telerik-driven paged detail list, and an unpaged
 * detail list overload.
 */
using Obmerio.Core.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;

public interface ICustomerAppService : IAppService<CreateCustomerInput, UpdateCustomerInput, CustomerDto, Guid>
{
    Task<ServiceResponse<CustomerDto>> GetDetailByIdAsync(Guid id);

    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);

    Task<ServiceResponse<List<CustomerDto>>> GetDetailListAsync();
}
