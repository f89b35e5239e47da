/*
 * Repository contract for customer transactions: generic Guid-keyed operations, a Telerik grid
 * query, and a delete that also handles the transaction's related details.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using System;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories
{
    public interface ICustomerTransactionRepository :
        IRepository<CustomerTransactionEntity, Guid>,
        IListRepository<CustomerTransactionEntity, Guid>
    {
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
        /// <summary>
        /// Takes the entity itself, not its id, and reports through ServiceResponse&lt;bool&gt;.
        /// </summary>
        Task<ServiceResponse<bool>> DeleteWithDetailsAsync(CustomerTransactionEntity customerTransaction);
    }
}
