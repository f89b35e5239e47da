/*
 * Repository contract for customer properties: generic Guid-keyed operations plus a lookup of
 * every property row belonging to one customer.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories
{
    public interface ICustomerPropertyRepository :
        IRepository<CustomerPropertyEntity, Guid>,
        IListRepository<CustomerPropertyEntity, Guid>
    {
        /// <summary>
        /// Returns a plain list wrapped in ServiceResponse, not a paged Telerik result.
        /// </summary>
        Task<ServiceResponse<List<CustomerPropertyEntity>>> GetPropertiesAsync(Guid customerId);
    }
}
