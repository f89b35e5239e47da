using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;

/// <summary>
/// Maps to the StockDocumentDetails table: one product line of a stock document.
/// </summary>
[Table("StockDocumentDetails")]
public class StockDocumentDetailEntity : ZalnoRenEntity
{
    public StockDocumentDetailEntity()
    {
    }

    public Guid StockDocumentId { get; set; }

    public Guid ProductId { get; set; }

    public decimal? Quantity { get; set; }

    /// <summary>
    /// Counted and system quantities are used by stock count documents only.
    /// </summary>
    public decimal? CountedQuantity { get; set; }

    public decimal? SystemQuantity { get; set; }

    public decimal? UnitPrice { get; set; }

    public string? Remark { get; set; }

    public StockDocumentEntity? StockDocument { get; set; }
}
