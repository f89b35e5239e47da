/*
 * Repository contract for customers. It adds to the generic Guid-keyed operations detail reads
 * that return ListOfCustomer rather than the entity. These come as a paged Telerik grid query, a
 * single lookup by id, and an unpaged full list.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories
{
    public interface ICustomerRepository :
        IRepository<CustomerEntity, Guid>,
        IListRepository<CustomerEntity, Guid>
    {
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
        Task<ServiceResponse<ListOfCustomer>> GetDetailByIdAsync(Guid id);
        /// <summary>
        /// Overload with no request: no Telerik paging, filtering or sorting applies, so it returns
        /// the whole list.
        /// </summary>
        Task<ServiceResponse<List<ListOfCustomer>>> GetDetailListAsync();
    }
}
