using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;

/// <summary>
/// Maps to the StockTransactionDetails table; its columns come only from ZalnoRenEntity, since this
/// class adds none.
/// </summary>
[Table("StockTransactionDetails")]
public class StockTransactionDetailEntity : ZalnoRenEntity
{

}
