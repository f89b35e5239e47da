using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;

/// <summary>
/// Maps to the StockTransactionDetails table; the line's own columns are declared in the other
/// part of this class (StockTransactionDetailEntity.2.cs).
/// </summary>
[Table("StockTransactionDetails")]
public partial class StockTransactionDetailEntity : ZalnoRenEntity
{

}
