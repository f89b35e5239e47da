/*
 * Declares the customer group data contract on the shared generic service interfaces over
 * CustomerGroupEntity and Guid.
 */
using System;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;

public interface ICustomerGroupDataService : IDataService<CustomerGroupEntity, Guid>, IListDataService<CustomerGroupEntity, Guid>, IBaseDataService
{
    /// <summary>
    /// Alongside the grid request, this query takes nullable start and end dates.
    /// </summary>
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate);
}
