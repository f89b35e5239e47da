namespace Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;

/// <summary>
/// The warehouse of a movement without a receipt (stock documents of the Warehouse part post
/// these); the warehouse stock balance groups such lines by it.
/// </summary>
public partial class StockTransactionDetailEntity
{
    public Guid? WarehouseId { get; set; }
}
