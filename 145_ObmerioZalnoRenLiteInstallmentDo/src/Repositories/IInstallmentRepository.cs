/*
 * Repository contract for installments. It covers grid and detail queries, overdue marking,
 * plan-level upsert and payment checks, and recording, rolling back or deleting payments and
 * collections keyed by case transaction id.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;

public interface IInstallmentRepository :
    IRepository<InstallmentEntity, Guid>,
    IListRepository<InstallmentEntity, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
    /// <summary>
    /// The caller supplies referenceDate, so the date against which installments count as overdue
    /// is chosen outside the repository; the result carries an int.
    /// </summary>
    Task<ServiceResponse<int>> MarkOverdueInstallmentsAsync(DateTime referenceDate);
    Task<ServiceResponse<List<InstallmentEntity>>> GetByPlanIdAsync(Guid planId);
    Task<ServiceResponse<bool>> UpsertByPlanIdAsync(Guid planId, IEnumerable<InstallmentEntity> installments);
    Task<ServiceResponse<bool>> HasAnyPaymentAsync(Guid planId);
    Task<ServiceResponse<InstallmentEntity>> RecordPaymentAsync(Guid installmentId, decimal amount);
    Task<ServiceResponse<bool>> RollbackPaymentByCaseTransactionIdAsync(Guid caseTransactionId);
    /// <summary>
    /// Each collections entry pairs an installment id with the amount to apply from this case
    /// transaction, matching the InstallmentId, CaseTransactionId and Amount held by
    /// InstallmentCaseTransactionEntity rows.
    /// </summary>
    Task<ServiceResponse<bool>> RecordCollectionByCaseTransactionAsync(Guid caseTransactionId, IEnumerable<(Guid InstallmentId, decimal Amount)> collections);
    Task<ServiceResponse<bool>> DeleteCollectionsByCaseTransactionAsync(Guid caseTransactionId, Guid customerId);
    Task<ServiceResponse<List<InstallmentEntity>>> GetUnpaidByCustomerIdAsync(Guid customerId);
    Task<ServiceResponse<List<InstallmentEntity>>> GetByCustomerIdAsync(Guid customerId);
    Task<ServiceResponse<List<InstallmentCaseTransactionEntity>>> GetCollectionsByCaseTransactionIdAsync(Guid caseTransactionId);
    Task<ServiceResponse<List<InstallmentEntity>>> GetInstallmentsByCaseTransactionIdAsync(Guid caseTransactionId);
}
