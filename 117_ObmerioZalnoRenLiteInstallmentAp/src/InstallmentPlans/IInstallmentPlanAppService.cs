/*
 * Declares the installment plan service: standard create, update and read through IAppService,
 * plus detail listing, lookup by customer or by source, and closing a plan once it is fully paid.
 */
using Obmerio.Core.Data;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;

public interface IInstallmentPlanAppService : IAppService<
    CreateInstallmentPlanInput,
    UpdateInstallmentPlanInput,
    InstallmentPlanDto,
    Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
    /// <summary>
    /// This overload takes no request and returns a plain list, while the overload above returns a
    /// Telerik DataSourceResult shaped by the given DataSourceRequest.
    /// </summary>
    Task<ServiceResponse<List<InstallmentPlanDto>>> GetDetailListAsync();
    Task<ServiceResponse<List<InstallmentPlanDto>>> GetByCustomerIdAsync(Guid customerId);
    Task<ServiceResponse<bool>> CloseIfFullyPaidAsync(Guid planId);
    Task<ServiceResponse<InstallmentPlanDto>> GetActiveBySourceAsync(string sourceType, Guid sourceId);
}
