/*
 * Puts an application layer over the installment repository. Each public method forwards to one
 * repository call. Where the repository returns entities, the method rebuilds its ServiceResponse
 * with DTOs through the private Map helper. Map keeps success flag, message, key, details and
 * exception as they were and converts only non-null data, so a failed call passes through
 * unchanged. Several methods return the repository response directly, and create and update come
 * from the generic base class built with the input and DTO types.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Installments;

public class InstallmentAppService(
    IInstallmentRepository installmentRepository
) : InstallmentAppService<
    CreateInstallmentInput,
    UpdateInstallmentInput,
    InstallmentDto>(installmentRepository), IInstallmentAppService
{
    /// <summary>
    /// Keeps the primary-constructor repository for this class's own calls; the same instance is
    /// also handed to the base constructor.
    /// </summary>
    private readonly IInstallmentRepository installmentRepository = installmentRepository;

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        var response = await installmentRepository.GetDetailListAsync(dataSourceRequest);
        // Cast throws InvalidCastException if any item is not a ListOfInstallment. Total is copied
        // over so the paging count still matches the data source.
        return Map(response, result => new DataSourceResult
        {
            Data = result.Data
                .Cast<Domain.ReportModels.ListOfInstallment>()
                .Select(e => e.EntityToModel(new InstallmentDto()))
                .ToList(),
            Total = result.Total
        });
    }

    public Task<ServiceResponse<int>> MarkOverdueInstallmentsAsync(DateTime referenceDate)
        => installmentRepository.MarkOverdueInstallmentsAsync(referenceDate);

    public async Task<ServiceResponse<List<InstallmentDto>>> GetByPlanIdAsync(Guid planId)
    {
        var response = await installmentRepository.GetByPlanIdAsync(planId);
        return Map(response, list => list.Select(MapToDto).ToList());
    }

    public Task<ServiceResponse<bool>> UpsertByPlanIdAsync(Guid planId, IEnumerable<InstallmentDto> installments)
    {
        ArgumentNullException.ThrowIfNull(installments);
        return installmentRepository.UpsertByPlanIdAsync(
            planId,
            installments.Select(d => d.ModelToEntity(new InstallmentEntity())));
    }

    public Task<ServiceResponse<bool>> HasAnyPaymentAsync(Guid planId)
        => installmentRepository.HasAnyPaymentAsync(planId);

    public async Task<ServiceResponse<InstallmentDto>> RecordPaymentAsync(Guid installmentId, decimal amount)
    {
        var response = await installmentRepository.RecordPaymentAsync(installmentId, amount);
        return Map(response, MapToDto);
    }

    public Task<ServiceResponse<bool>> RollbackPaymentByCaseTransactionIdAsync(Guid caseTransactionId)
        => installmentRepository.RollbackPaymentByCaseTransactionIdAsync(caseTransactionId);

    public Task<ServiceResponse<bool>> RecordCollectionByCaseTransactionAsync(Guid caseTransactionId, IEnumerable<(Guid InstallmentId, decimal Amount)> collections)
        => installmentRepository.RecordCollectionByCaseTransactionAsync(caseTransactionId, collections);

    public Task<ServiceResponse<bool>> DeleteCollectionsByCaseTransactionAsync(Guid caseTransactionId, Guid customerId)
        => installmentRepository.DeleteCollectionsByCaseTransactionAsync(caseTransactionId, customerId);

    public async Task<ServiceResponse<List<InstallmentDto>>> GetUnpaidByCustomerIdAsync(Guid customerId)
    {
        var response = await installmentRepository.GetUnpaidByCustomerIdAsync(customerId);
        return Map(response, list => list.Select(MapToDto).ToList());
    }

    public async Task<ServiceResponse<List<InstallmentDto>>> GetByCustomerIdAsync(Guid customerId)
    {
        var response = await installmentRepository.GetByCustomerIdAsync(customerId);
        return Map(response, list => list.Select(MapToDto).ToList());
    }

    public async Task<ServiceResponse<List<(Guid InstallmentId, decimal Amount)>>> GetCollectionsByCaseTransactionIdAsync(Guid caseTransactionId)
    {
        var response = await installmentRepository.GetCollectionsByCaseTransactionIdAsync(caseTransactionId);
        // Reduces each repository item to an (InstallmentId, Amount) tuple, the same shape
        // RecordCollectionByCaseTransactionAsync accepts.
        return Map(response, list => list.Select(x => (x.InstallmentId, x.Amount)).ToList());
    }

    public async Task<ServiceResponse<List<InstallmentDto>>> GetInstallmentsByCaseTransactionIdAsync(Guid caseTransactionId)
    {
        var response = await installmentRepository.GetInstallmentsByCaseTransactionIdAsync(caseTransactionId);
        return Map(response, list => list.Select(MapToDto).ToList());
    }

    public async Task<ServiceResponse<Guid>> GetLastCollectionCaseTransactionIdAsync(Guid customerId, Guid installmentId)
    {
        // Loads all of the customer's installments and filters in memory, because there is no
        // repository call for a single installment.
        var response = await installmentRepository.GetByCustomerIdAsync(customerId);
        return Map(response, list =>
        {
            // Returns Guid.Empty if the installment is not among the customer's, has a null
            // transaction collection, or has none. "Last" means the highest link Id: links with
            // Ids 3 and 7 give the CaseTransactionId of link 7.
            var inst = list.FirstOrDefault(x => x.Id == installmentId);
            return inst?.InstallmentCaseTransactions?
                .OrderByDescending(x => x.Id)
                .Select(x => x.CaseTransactionId)
                .FirstOrDefault() ?? Guid.Empty;
        });
    }

    private static InstallmentDto MapToDto(InstallmentEntity entity)
    {
        var dto = entity.EntityToModel(new InstallmentDto());
        // A null CustomerId becomes Guid.Empty, so callers never get a null customer on the DTO.
        dto.CustomerId = entity.CustomerId ?? Guid.Empty;
        return dto;
    }

    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
    {
        return new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data == null ? default! : map(response.Data)
        };
    }
}
