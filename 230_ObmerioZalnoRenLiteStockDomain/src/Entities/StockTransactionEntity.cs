/*
 * Maps a stock transaction to the StockTransactions table.
 */
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;

[Table("StockTransactions")]
public partial class StockTransactionEntity: ZalnoRenEntity
{
    /// <summary>
    /// Not a column; yields null when Customer is null.
    /// </summary>
    [NotMapped]
    public string? CustomerName => Customer?.CustomerName;
}
