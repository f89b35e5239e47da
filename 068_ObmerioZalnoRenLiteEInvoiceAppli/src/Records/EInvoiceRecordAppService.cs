/*
 * Application service for e-invoice records that passes the repository to a generic base class and
 * adds three lookups by invoice id or status. Each lookup queries the repository, maps entities
 * with EntityToModel into new DTOs, and wraps the result in a ServiceResponse.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Records;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Records;

public class EInvoiceRecordAppService(IEInvoiceRepository repository)
    : EInvoiceRecordAppService<
        CreateEInvoiceRecordInput,
        UpdateEInvoiceRecordInput,
        EInvoiceRecordDto
    >(repository), IEInvoiceRecordAppService
{
    /// <summary>
    /// Keeps its own reference to the same repository handed to the base class.
    /// </summary>
    private readonly IEInvoiceRepository repository = repository;

    public async Task<ServiceResponse<EInvoiceRecordDto>> GetByInvoiceIdAsync(Guid invoiceId)
    {
        var entity = await repository.GetByInvoiceIdAsync(invoiceId);
        // A null entity means no record was found; the response then has IsSuccess false and Data
        // left unset.
        if (entity is not null)
            return new ServiceResponse<EInvoiceRecordDto>()
            {
                IsSuccess = true,
                Data = entity.EntityToModel(new EInvoiceRecordDto())
            };
        return new ServiceResponse<EInvoiceRecordDto>()
        { IsSuccess = false };
    }

    public async Task<ServiceResponse<List<EInvoiceRecordDto>>> GetListByStatusAsync(string status)
    {
        var entity = await repository.GetListByStatusAsync(status);

        // Success is reported even when nothing matches, and a null repository result becomes an
        // empty list, so callers can enumerate Data without a null check.
        return new ServiceResponse<List<EInvoiceRecordDto>>()
        {
            IsSuccess = true,
            Data = entity?.Select(e => e.EntityToModel(new EInvoiceRecordDto())).ToList()
                          ?? new List<EInvoiceRecordDto>()
        };
    }

    public async Task<ServiceResponse<EInvoiceRecordDto>> GetLastByInvoiceIdAsync(Guid invoiceId)
    {
        // Which record counts as the last one is decided by the repository query, not here.
        var entity = await repository.GetLastByInvoiceIdAsync(invoiceId);
        if (entity is not null)
            return new ServiceResponse<EInvoiceRecordDto>()
            {
                IsSuccess = true,
                Data = entity.EntityToModel(new EInvoiceRecordDto())
            };
        // Not-found is handled the same way as in GetByInvoiceIdAsync.
        return new ServiceResponse<EInvoiceRecordDto>()
        { IsSuccess = false };
    }

}
