/*
 * Declares the data service for case transaction groups, keyed by Guid and built on the shared
 * item and list contracts.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.DataServices
{
    public interface ICaseTransactionGroupDataService : IDataService<CaseTransactionGroupEntity, Guid>, IListDataService<CaseTransactionGroupEntity, Guid>
    {
        /// <summary>
        /// Unlike the case definition query, this one takes no date range.
        /// </summary>
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, bool zeroFilter = false);
    }
}
