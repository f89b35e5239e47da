/*
 * Contract for the customer activity service: the shared application-service interface typed with
 * the activity inputs, DTO and Guid key, plus a detail list driven by a Telerik DataSourceRequest.
 */
using Obmerio.Core.Data;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerActivities;

public interface ICustomerActivityAppService : IAppService<CreateCustomerActivityInput, UpdateCustomerActivityInput, CustomerActivityDto, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
}
