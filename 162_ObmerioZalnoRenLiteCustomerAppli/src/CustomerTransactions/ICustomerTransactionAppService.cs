/*
 * Contract for the customer transaction service: the shared application-service interface for
 * transaction inputs, DTO and Guid key, plus a Telerik-driven detail list and a by-id delete
 * returning a boolean response.
 */
using Obmerio.Core.Data;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerTransactions;

public interface ICustomerTransactionAppService : IAppService<CreateCustomerTransactionInput, UpdateCustomerTransactionInput, CustomerTransactionDto, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
    Task<ServiceResponse<bool>> DeleteWithDetailsAsync(Guid id);
}
