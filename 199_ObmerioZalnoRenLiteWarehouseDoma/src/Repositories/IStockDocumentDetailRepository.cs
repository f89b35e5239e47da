/*
 * Contract for stock document line storage: the generic Guid-keyed repository and list members,
 * plus a read of the lines under one document.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Domain.Repositories;

/// <summary>
/// Stock document lines, read per document.
/// </summary>
public interface IStockDocumentDetailRepository :
    IRepository<StockDocumentDetailEntity, Guid>,
    IListRepository<StockDocumentDetailEntity, Guid>
{
    Task<List<StockDocumentDetailEntity>> GetByStockDocumentIdAsync(Guid stockDocumentId);
}
