/*
 * Declares the case definition service: the shared IAppService create, update and read contract,
 * plus a grid list query over an optional date range.
 */
using Obmerio.Core.Data;
using System;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions
{
    public interface ICaseDefinitionAppService : IAppService<CreateCaseDefinitionInput, UpdateCaseDefinitionInput, CaseDefinitionDto, Guid>
    {
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate, bool zeroFilter = false);
    }
}
