/*
 * Declares the installment service: standard operations through IAppService, plus overdue marking
 * against a reference date, per-plan reads and upserts, and recording or rolling back payments.
 * Collections are grouped under a case transaction id, each pairing an installment id with an
 * amount.
 */
using Obmerio.Core.Data;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;

public interface IInstallmentAppService : IAppService<
    CreateInstallmentInput,
    UpdateInstallmentInput,
    InstallmentDto,
    Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
    /// <summary>
    /// The int result is the count the implementation reports; referenceDate is supplied by the
    /// caller rather than read from the clock here.
    /// </summary>
    Task<ServiceResponse<int>> MarkOverdueInstallmentsAsync(DateTime referenceDate);
    Task<ServiceResponse<List<InstallmentDto>>> GetByPlanIdAsync(Guid planId);
    Task<ServiceResponse<bool>> UpsertByPlanIdAsync(Guid planId, IEnumerable<InstallmentDto> installments);
    Task<ServiceResponse<bool>> HasAnyPaymentAsync(Guid planId);
    Task<ServiceResponse<InstallmentDto>> RecordPaymentAsync(Guid installmentId, decimal amount);
    Task<ServiceResponse<bool>> RollbackPaymentByCaseTransactionIdAsync(Guid caseTransactionId);
    /// <summary>
    /// Each tuple pairs an installment with the amount collected for it under this one case
    /// transaction.
    /// </summary>
    Task<ServiceResponse<bool>> RecordCollectionByCaseTransactionAsync(Guid caseTransactionId, IEnumerable<(Guid InstallmentId, decimal Amount)> collections);
    Task<ServiceResponse<bool>> DeleteCollectionsByCaseTransactionAsync(Guid caseTransactionId, Guid customerId);
    Task<ServiceResponse<List<InstallmentDto>>> GetUnpaidByCustomerIdAsync(Guid customerId);
    Task<ServiceResponse<List<InstallmentDto>>> GetByCustomerIdAsync(Guid customerId);
    Task<ServiceResponse<List<(Guid InstallmentId, decimal Amount)>>> GetCollectionsByCaseTransactionIdAsync(Guid caseTransactionId);
    Task<ServiceResponse<List<InstallmentDto>>> GetInstallmentsByCaseTransactionIdAsync(Guid caseTransactionId);
    /// <summary>
    /// Takes both customer and installment ids and returns a single Guid, not a list.
    /// </summary>
    Task<ServiceResponse<Guid>> GetLastCollectionCaseTransactionIdAsync(Guid customerId, Guid installmentId);
}
