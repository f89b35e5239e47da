using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Domain.Repositories;

/// <summary>
/// One document number counter per e-invoice document type.
/// </summary>
public interface IEInvoiceDocumentNumberDefinitionRepository : IRepository<EInvoiceDocumentNumberDefinition, Guid>
{
    Task<EInvoiceDocumentNumberDefinition?> GetByDocumentTypeAsync(string documentType);
    Task<string> ReserveDocumentNumberAsync(string documentType, DateTime documentDate);
}
