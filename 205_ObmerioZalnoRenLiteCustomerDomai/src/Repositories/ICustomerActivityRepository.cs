/*
 * Repository contract for activities: the generic single-item and list operations keyed by Guid,
 * plus a Telerik DataSourceRequest query that returns a DataSourceResult wrapped in
 * ServiceResponse.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using System;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories
{
    public interface ICustomerActivityRepository :
        IRepository<CustomerActivityEntity, Guid>,
        IListRepository<CustomerActivityEntity, Guid>
    {
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
    }
}
