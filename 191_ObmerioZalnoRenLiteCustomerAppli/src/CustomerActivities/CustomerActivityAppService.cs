/*
 * Serves customer activity detail lists. The request goes to the repository, and any returned rows
 * are converted from report-model rows into CustomerActivityDto objects before the same response
 * object is returned. The repository is handed to the generic base and also kept here for this
 * detail query.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerActivities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.CustomerActivities
{
    public class CustomerActivityAppService : CustomerActivityAppService<CreateCustomerActivityInput, UpdateCustomerActivityInput, CustomerActivityDto>, ICustomerActivityAppService
    {

        private readonly ICustomerActivityRepository customerActivityRepository;
        public CustomerActivityAppService(ICustomerActivityRepository customerRepository) : base(customerRepository)
        {
            this.customerActivityRepository = customerRepository;
        }

        public async Task<ServiceResponse<Telerik.DataSource.DataSourceResult>> GetDetailListAsync(Telerik.DataSource.DataSourceRequest dataSourceRequest)
        {
            ArgumentNullException.ThrowIfNull(dataSourceRequest, nameof(dataSourceRequest));
            var responses = await this.customerActivityRepository.GetDetailListAsync(dataSourceRequest);
            // A response with null Data, such as a failed query, is returned unchanged.
            if( responses.Data != null)
            {
                // The row collection is replaced in place on the repository's result, and Cast
                // throws if any row is not a ListOfCustomerActivity.
                responses.Data.Data = responses.Data.Data.Cast<ListOfCustomerActivity>().Select(e => e.EntityToModel(new CustomerActivityDto())).ToList();
            }
            return responses;
        }
    }
}
