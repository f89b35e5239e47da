using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;

/// <summary>
/// Cash-box storage; the detail list gives each box's input, output and balance in a date range.
/// </summary>
public interface ICaseDefinitionRepository :
    IRepository<CaseDefinitionEntity, Guid>,
    IListRepository<CaseDefinitionEntity, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate, bool zeroFilter = false);
}
