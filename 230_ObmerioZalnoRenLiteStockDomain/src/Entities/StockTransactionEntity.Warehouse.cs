namespace Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;

/// <summary>
/// The warehouse an invoice's lines go into or out of; the warehouse stock balance (Warehouse
/// Application) reads it for each receipt line, and the invoice screen sets it.
/// </summary>
public partial class StockTransactionEntity
{
    public Guid? WarehouseId { get; set; }
}
