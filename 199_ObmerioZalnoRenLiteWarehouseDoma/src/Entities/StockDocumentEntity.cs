using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;

/// <summary>
/// Maps to the StockDocuments table: header of a stock count, miscellaneous receipt/issue or
/// warehouse transfer document (StockDocumentTypeManager).
/// </summary>
[Table("StockDocuments")]
public class StockDocumentEntity : ZalnoRenEntity
{
    [MaxLength(50)]
    public string? DocumentType { get; set; }

    [MaxLength(50)]
    public string? DocumentNumber { get; set; }

    public DateTime? DocumentDate { get; set; }

    public Guid WarehouseId { get; set; }

    /// <summary>
    /// Receiving warehouse of a transfer.
    /// </summary>
    public Guid? TargetWarehouseId { get; set; }

    public string? UserName { get; set; }

    /// <summary>
    /// "Draft", "Approved" or "Cancelled" (StockDocumentStatuManager).
    /// </summary>
    public string? DocumentStatu { get; set; }

    public string? Remark { get; set; }

    public DateTime? CreatedDate { get; set; }

    public DateTime? UpdatedDate { get; set; }

    public WarehouseDefinitionEntity? Warehouse { get; set; }

    public WarehouseDefinitionEntity? TargetWarehouse { get; set; }

    public ICollection<StockDocumentDetailEntity>? StockDocumentDetails { get; set; }
}
