/*
 * Declares the case transaction service: the shared IAppService contract, a grid list query, and a
 * delete that takes the whole transaction DTO and reports its outcome as a bool.
 */
using Obmerio.Core.Data;
using System;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions
{
    public interface ICaseTransactionAppService : IAppService<CreateCaseTransactionInput, UpdateCaseTransactionInput, CaseTransactionDto, Guid>
    {
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
        Task<ServiceResponse<bool>> DeleteWithDetailsAsync(CaseTransactionDto caseTransaction);
    }
}
