/*
 * Returns the log entries recorded for one e-invoice record as DTOs. Each entry the repository
 * returns is mapped with EntityToModel, and the list is wrapped in a success response.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Records;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Records;

public class EInvoiceRecordLogAppService : IEInvoiceRecordLogAppService
{
    private readonly IEInvoiceRecordLogRepository eInvoiceRecordLogRepository;

    public EInvoiceRecordLogAppService(IEInvoiceRecordLogRepository eInvoiceRecordLogRepository)
    {
        this.eInvoiceRecordLogRepository = eInvoiceRecordLogRepository;
    }

    public async Task<ServiceResponse<System.Collections.Generic.List<EInvoiceRecordLogDto>>> GetListByEInvoiceRecordIdAsync(Guid eInvoiceRecordId)
    {
        var logs = await eInvoiceRecordLogRepository.GetListByEInvoiceRecordIdAsync(eInvoiceRecordId);

        // A null result from the repository becomes an empty list, so this method always answers
        // with success; an empty list means no logs were found.
        return ServiceResponseBuilder.Success(
            (logs ?? Array.Empty<Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities.EInvoiceRecordLog>())
            .Select(e => e.EntityToModel(new EInvoiceRecordLogDto()))
            .ToList());
    }
}
