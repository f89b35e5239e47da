using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;

/// <summary>
/// Maps to the StockDocumentDetails table; declares no members beyond those inherited from
/// ZalnoRenEntity.
/// </summary>
[Table("StockDocumentDetails")]
public class StockDocumentDetailEntity : ZalnoRenEntity
{
    public StockDocumentDetailEntity()
    {
    }
}
