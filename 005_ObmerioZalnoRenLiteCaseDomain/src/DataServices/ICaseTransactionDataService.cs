/*
 * Declares the data service for case transactions, keyed by Guid, with a detail-list query and a
 * delete that also covers details.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.DataServices
{
    public interface ICaseTransactionDataService : IDataService<CaseTransactionEntity, Guid>, IListDataService<CaseTransactionEntity, Guid>
    {
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
        /// <summary>
        /// Takes the whole transaction entity rather than its Guid key.
        /// </summary>
        Task<ServiceResponse<bool>> DeleteWithDetailsAsync(CaseTransactionEntity caseTransaction);
    }
}
