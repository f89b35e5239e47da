/*
 * Declares the customer data contract on the shared generic service interfaces over CustomerEntity
 * and Guid, plus two detail-list queries.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;

/// <summary>
/// Interface for customer data service operations
/// </summary>
public interface ICustomerDataService : IDataService<CustomerEntity, Guid>, IListDataService<CustomerEntity, Guid>, IBaseDataService
{
    /// <summary>
    /// Grid overload, whose result is shaped by a Telerik DataSourceRequest.
    /// </summary>
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
    /// <summary>
    /// Overload with no request, returning ListOfCustomer report models.
    /// </summary>
    Task<ServiceResponse<List<ListOfCustomer>>> GetDetailListAsync();
}
