/*
 * Declares the transaction group service: the shared IAppService contract plus a grid list query
 * whose zeroFilter flag defaults to false when omitted.
 */
using Obmerio.Core.Data;
using System;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactionGroups
{
    public interface ICaseTransactionGroupAppService : IAppService<CreateCaseTransactionGroupInput, UpdateCaseTransactionGroupInput, CaseTransactionGroupDto, Guid>
    {
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, bool zeroFilter = false);
    }
}
