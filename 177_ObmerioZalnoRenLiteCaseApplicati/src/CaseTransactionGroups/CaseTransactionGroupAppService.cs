/*
 * Serves the detailed list of case transaction groups for a Telerik data-source grid request. The
 * request goes to the repository, and its response is copied into a new service response. Each
 * returned row is converted into a CaseTransactionGroupDto, and the repository's total is kept.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Case.Application.CaseTransactionGroups;

public class CaseTransactionGroupAppService : CaseTransactionGroupAppService<Contracts.CaseTransactionGroups.CreateCaseTransactionGroupInput, Contracts.CaseTransactionGroups.UpdateCaseTransactionGroupInput, Contracts.CaseTransactionGroups.CaseTransactionGroupDto>,
    Contracts.CaseTransactionGroups.ICaseTransactionGroupAppService
{
    /// <summary>
    /// Same repository instance is handed to the base constructor and kept here so
    /// GetDetailListAsync can call it.
    /// </summary>
    private readonly Domain.Repositories.ICaseTransactionGroupRepository caseTransactionGroupRepository;

    public CaseTransactionGroupAppService(Domain.Repositories.ICaseTransactionGroupRepository caseTransactionGroupRepository) : base(caseTransactionGroupRepository)
    {
        this.caseTransactionGroupRepository = caseTransactionGroupRepository;
    }

    /// <summary>
    /// zeroFilter is passed unchanged to the repository.
    /// </summary>
    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, bool zeroFilter = false)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);
        var result = await caseTransactionGroupRepository.GetDetailListAsync(dataSourceRequest, zeroFilter);

        // Status fields are copied as-is. A null repository Data stays null rather than becoming
        // an empty result. Every row must be a ListOfCaseTransactionGroup, or Cast throws
        // InvalidCastException. Total comes from the repository, not from the mapped rows.
        var response = new ServiceResponse<DataSourceResult>
        {
            IsSuccess = result.IsSuccess,
            Message = result.Message,
            MessageKey = result.MessageKey,
            Details = result.Details,
            Exception = result.Exception,
            Data = result.Data is not null ? new DataSourceResult()
            {
                Data = result.Data.Data.Cast<Domain.ReportModels.ListOfCaseTransactionGroup>().Select(e => e.EntityToModel(new Contracts.CaseTransactionGroups.CaseTransactionGroupDto())).ToList(),
                Total = result.Data.Total
            } : null
        };

        return response;
    }
}
