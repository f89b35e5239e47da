/*
 * Contract for the e-invoice workflow on invoices identified by id. It covers sending directly or
 * as a draft, preparing for approval, resending a stored record and refreshing status. It also
 * covers downloading PDF or XML bytes, checking whether a customer or tax number is a registered
 * GIB user, and receiving incoming invoices.
 */
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Services
{
    public interface IEInvoiceService
    {
        Task<EInvoiceRecord> SendInvoiceAsync(Guid invoiceId);
        Task<EInvoiceRecord> SendInvoiceAsDraftAsync(Guid invoiceId);
        Task<EInvoiceRecord> PrepareInvoiceForApprovalAsync(Guid invoiceId, bool synchronizeRequestXml = false);
        Task<EInvoiceRecord> SendRecordAsync(Guid recordId, bool draft = false);
        Task<EInvoiceRecord> RefreshStatusAsync(Guid invoiceId);
        Task<byte[]> DownloadPdfAsync(Guid invoiceId);
        Task<byte[]> DownloadXmlAsync(Guid invoiceId);
        Task<EInvoiceGibUserCheckResult> CheckCustomerGibUserAsync(Guid customerId);
        Task<EInvoiceGibUserCheckResult> CheckCustomerGibUserByTaxNumberAsync(string vknTckn);
        Task<IReadOnlyList<EInvoiceRecord>> ReceiveIncomingInvoicesAsync(bool markAsDone = true);
    }
}
