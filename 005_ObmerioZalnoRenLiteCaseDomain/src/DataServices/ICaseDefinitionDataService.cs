/*
 * Declares the data service for case definitions, keyed by Guid and built on the shared item and
 * list service contracts.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.DataServices
{
    public interface ICaseDefinitionDataService : IDataService<CaseDefinitionEntity, Guid>, IListDataService<CaseDefinitionEntity, Guid>
    {
        /// <summary>
        /// Both date bounds may be null, and callers may leave out zeroFilter, which defaults to
        /// false.
        /// </summary>
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate, bool zeroFilter = false);
    }
}
