/*
 * Repository contract for customer groups: generic Guid-keyed operations plus a Telerik grid
 * query.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using System;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories
{
    public interface ICustomerGroupRepository :
        IRepository<CustomerGroupEntity, Guid>,
        IListRepository<CustomerGroupEntity, Guid>
    {
        /// <summary>
        /// Both dates are nullable, so either end of the range can be left open.
        /// </summary>
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest,DateTime? startDate, DateTime? endDate);
    }
}
