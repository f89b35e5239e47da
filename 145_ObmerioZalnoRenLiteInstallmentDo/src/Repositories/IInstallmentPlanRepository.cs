/*
 * Repository contract for installment plans. On top of the generic repository and list interfaces,
 * it adds detail list queries, lookups by customer or by active source, and closing a plan once it
 * is fully paid.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.ReportModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;

public interface IInstallmentPlanRepository :
    IRepository<InstallmentPlanEntity, Guid>,
    IListRepository<InstallmentPlanEntity, Guid>
{
    /// <summary>
    /// This overload applies a Telerik DataSourceRequest for grid paging, sorting and filtering;
    /// the parameterless overload returns all detail rows as a list.
    /// </summary>
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
    Task<ServiceResponse<List<ListOfInstallmentPlan>>> GetDetailListAsync();
    Task<ServiceResponse<List<InstallmentPlanEntity>>> GetByCustomerIdAsync(Guid customerId);

    Task<ServiceResponse<bool>> CloseIfFullyPaidAsync(Guid planId);
    Task<ServiceResponse<InstallmentPlanEntity>> GetActiveBySourceAsync(string sourceType, Guid sourceId);
}
