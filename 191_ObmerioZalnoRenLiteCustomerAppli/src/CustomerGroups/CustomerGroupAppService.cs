/*
 * Returns a date-filtered detail list of customer groups. It takes the repository's paged result
 * and converts each report row into a CustomerGroupDto. The status, message and total are left as
 * the repository set them.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerGroups;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.CustomerGroups;

public class CustomerGroupAppService(ICustomerGroupRepository customerGroupRepository)
    : CustomerGroupAppService<CreateCustomerGroupInput, UpdateCustomerGroupInput, CustomerGroupDto>(customerGroupRepository), ICustomerGroupAppService
{
    private readonly ICustomerGroupRepository customerGroupRepository = customerGroupRepository;

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        var response = await customerGroupRepository.GetDetailListAsync(dataSourceRequest, startDate, endDate);
        if (response.Data != null)
        {
            // Every row must be a CustomerGroupBusinessAmountTotals, because Cast throws on any
            // other element type. Only the row list is swapped, so Total and paging stay intact.
            response.Data.Data = response.Data.Data.Cast<Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels.CustomerGroupBusinessAmountTotals>()
                .Select(e => e.EntityToModel(new CustomerGroupDto()))
                .ToList();
        }
        return response;
    }
}
