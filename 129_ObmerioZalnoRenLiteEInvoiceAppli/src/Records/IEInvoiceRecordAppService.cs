/*
 * Service contract for e-invoice records: the standard operations keyed by Guid, plus lookups by
 * invoice id, by status, and of the last record for an invoice.
 */
using Obmerio.Core.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Records
{
    public interface IEInvoiceRecordAppService : IAppService<CreateEInvoiceRecordInput, UpdateEInvoiceRecordInput, EInvoiceRecordDto, Guid>
    {
        Task<ServiceResponse<EInvoiceRecordDto>> GetByInvoiceIdAsync(Guid invoiceId);

        Task<ServiceResponse<List<EInvoiceRecordDto>>> GetListByStatusAsync(string status);
        Task<ServiceResponse<EInvoiceRecordDto>> GetLastByInvoiceIdAsync(Guid invoiceId);
    }
}
