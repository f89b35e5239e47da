/*
 * Adds one read to the generic repository: the log entries stored under a given e-invoice record
 * id.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Domain.Repositories;

public interface IEInvoiceRecordLogRepository : IRepository<EInvoiceRecordLog, Guid>
{
    Task<IReadOnlyList<EInvoiceRecordLog>> GetListByEInvoiceRecordIdAsync(Guid eInvoiceRecordId);
}
