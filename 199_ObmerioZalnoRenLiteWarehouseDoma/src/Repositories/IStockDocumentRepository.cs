using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Domain.Repositories;

/// <summary>
/// Stock document headers and their numbering per document type.
/// </summary>
public interface IStockDocumentRepository :
    IRepository<StockDocumentEntity, Guid>,
    IListRepository<StockDocumentEntity, Guid>
{
    Task<string> GetNextDocumentNumberAsync(string documentType);
}
