/*
 * Read-only contract that returns the log entries of one e-invoice record, wrapped in a service
 * response.
 */
using Obmerio.Core.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Records
{
    public interface IEInvoiceRecordLogAppService
    {
        Task<ServiceResponse<List<EInvoiceRecordLogDto>>> GetListByEInvoiceRecordIdAsync(Guid eInvoiceRecordId);
    }
}
