using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Domain.Repositories;

/// <summary>
/// E-invoice records, looked up by their invoice or status.
/// </summary>
public interface IEInvoiceRepository : IRepository<EInvoiceRecord, Guid>
{
    Task<EInvoiceRecord> GetByInvoiceIdAsync(Guid invoiceId);
    Task<IEnumerable<EInvoiceRecord>> GetListByStatusAsync(string status);
    Task<EInvoiceRecord> GetLastByInvoiceIdAsync(Guid invoiceId);
}
