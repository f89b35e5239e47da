/*
 * Adapts case transaction repository results for callers. A filtered, paged list of report rows is
 * converted into DTOs. A delete with details first loads the transaction by id, then hands the
 * loaded entity to the repository. Status, messages, details and exception from each repository
 * response are copied onto the returned response.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Case.Application.CaseTransactions;

public class CaseTransactionAppService : CaseTransactionAppService<CreateCaseTransactionInput,
    UpdateCaseTransactionInput, CaseTransactionDto>, ICaseTransactionAppService
{
    /// <summary>
    /// The base class also takes this repository, but this field keeps it as the specific interface
    /// so its detail-list and delete-with-details methods can be called.
    /// </summary>
    private readonly ICaseTransactionRepository caseTransactionRepository;

    public CaseTransactionAppService(ICaseTransactionRepository caseTransactionRepository) : base(
        caseTransactionRepository)
    {
        this.caseTransactionRepository = caseTransactionRepository;
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        var serviceResponse =
            await caseTransactionRepository.GetDetailListAsync(dataSourceRequest);

        // A null repository payload stays null instead of becoming an empty result. Otherwise each
        // row must be a ListOfCaseTransaction, since Cast throws on any other type. Total is
        // carried over unchanged, so a page of 10 rows out of 25 matches still reports 25.
        return new ServiceResponse<DataSourceResult>
        {
            IsSuccess = serviceResponse.IsSuccess,
            Message = serviceResponse.Message,
            MessageKey = serviceResponse.MessageKey,
            Details = serviceResponse.Details,
            Exception = serviceResponse.Exception,
            Data = serviceResponse.Data == null
                ? null
                : new DataSourceResult
                {
                    Data = serviceResponse
                        .Data
                        .Data
                        .Cast<ListOfCaseTransaction>()
                        .Select(caseTransaction =>
                            caseTransaction.EntityToModel<CaseTransactionDto, ListOfCaseTransaction>(
                                new CaseTransactionDto())).ToList(),
                    Total = serviceResponse.Data.Total
                }
        };
    }

    public async Task<ServiceResponse<bool>> DeleteWithDetailsAsync(CaseTransactionDto caseTransaction)
    {
        ArgumentNullException.ThrowIfNull(caseTransaction);

        // The incoming DTO is used only for its Id, and the stored entity is what gets deleted.
        var serviceResponse = await caseTransactionRepository.GetByIdAsync(caseTransaction.Id);
        // A failed or empty lookup returns Data false with the lookup's own status, so a
        // successful lookup that finds nothing reports IsSuccess true but deletes nothing.
        if (!serviceResponse.IsSuccess || serviceResponse.Data == null)
            return new ServiceResponse<bool>
            {
                IsSuccess = serviceResponse.IsSuccess,
                Message = serviceResponse.Message,
                MessageKey = serviceResponse.MessageKey,
                Details = serviceResponse.Details,
                Exception = serviceResponse.Exception,
                Data = false
            };

        return await caseTransactionRepository.DeleteWithDetailsAsync(serviceResponse.Data);
    }
}
