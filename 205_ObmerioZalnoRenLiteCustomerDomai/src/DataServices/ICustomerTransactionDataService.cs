/*
 * Declares the customer transaction data contract on the shared generic interfaces over
 * CustomerTransactionEntity and Guid, adding a grid detail query and a delete-with-details
 * operation.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;

/// <summary>
/// Interface for customer transaction data service operations
/// </summary>
public interface ICustomerTransactionDataService : IDataService<CustomerTransactionEntity, Guid>, IListDataService<CustomerTransactionEntity, Guid>, IBaseDataService
{
    /// <summary>
    /// Results are shaped by a Telerik DataSourceRequest.
    /// </summary>
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);

    /// <summary>
    /// Takes the whole entity rather than its Guid, and reports the outcome as a
    /// ServiceResponse&lt;bool&gt;.
    /// </summary>
    Task<ServiceResponse<bool>> DeleteWithDetailsAsync(CustomerTransactionEntity customerTransaction);
}
