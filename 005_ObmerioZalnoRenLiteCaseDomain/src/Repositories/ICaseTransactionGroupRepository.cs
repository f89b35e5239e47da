using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;

/// <summary>
/// Transaction group storage; the detail list gives each group's summed inputs and outputs.
/// </summary>
public interface ICaseTransactionGroupRepository :
    IRepository<CaseTransactionGroupEntity, Guid>,
    IListRepository<CaseTransactionGroupEntity, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, bool zeroFilter = false);
}
