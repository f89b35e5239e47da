/*
 * Contract for the customer group service: the shared application-service interface for group
 * inputs, DTO and Guid key, plus a detail list taking a Telerik request and two optional dates.
 */
using Obmerio.Core.Data;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerGroups;

public interface ICustomerGroupAppService : IAppService<CreateCustomerGroupInput, UpdateCustomerGroupInput, CustomerGroupDto, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate);
}
