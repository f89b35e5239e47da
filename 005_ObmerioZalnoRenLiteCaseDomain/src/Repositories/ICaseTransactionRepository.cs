using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;

/// <summary>
/// Cash-box transaction storage; deleting with details also removes the transfer partner and the
/// linked customer and instalment entries.
/// </summary>
public interface ICaseTransactionRepository :
    IRepository<CaseTransactionEntity, Guid>,
    IListRepository<CaseTransactionEntity, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
    Task<ServiceResponse<bool>> DeleteWithDetailsAsync(CaseTransactionEntity caseTransaction);
}
