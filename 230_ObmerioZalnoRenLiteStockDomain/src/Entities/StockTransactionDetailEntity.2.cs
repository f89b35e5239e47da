using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;

/// <summary>
/// Stock transaction detail line (entry / output).
/// </summary>
public partial class StockTransactionDetailEntity
{
    /// <summary>
    /// Transaction date.
    /// </summary>
    public DateTime? TransactionDate { get; set; }

    /// <summary>
    /// Header foreign key.
    /// </summary>
    public Guid? ReceiptId { get; set; }

    /// <summary>
    /// Product foreign key.
    /// </summary>
    public Guid? ProductId { get; set; }

    /// <summary>
    /// User name.
    /// </summary>
    [MaxLength(50)]
    public string? UserName { get; set; }

    /// <summary>
    /// Unit type.
    /// </summary>
    [MaxLength(10)]
    public string? UnitType { get; set; }

    /// <summary>
    /// Unit price.
    /// </summary>
    public decimal? UnitPrice { get; set; }

    /// <summary>
    /// Buy price of the product when the line was written.
    /// </summary>
    public decimal? BuyPrice { get; set; }

    /// <summary>
    /// Complimentary (free) line.
    /// </summary>
    public bool IsComplimentary { get; set; }

    /// <summary>
    /// Quantity.
    /// </summary>
    public decimal? Quantity { get; set; }

    /// <summary>
    /// Line total.
    /// </summary>
    public decimal? Total { get; set; }

    /// <summary>
    /// Customer order number.
    /// </summary>
    public int? CustomerOrderNumber { get; set; }

    /// <summary>
    /// VAT rate.
    /// </summary>
    public decimal? Vat { get; set; }

    /// <summary>
    /// VAT amount.
    /// </summary>
    public decimal? VatAmount { get; set; }

    /// <summary>
    /// VAT base.
    /// </summary>
    public decimal? VatBase { get; set; }

    /// <summary>
    /// Discount.
    /// </summary>
    public decimal? Discount { get; set; }

    /// <summary>
    /// Discount amount.
    /// </summary>
    public decimal? DiscountAmount { get; set; }

    /// <summary>
    /// Subtotal.
    /// </summary>
    public decimal? SubTotal { get; set; }

    /// <summary>
    /// Entry quantity (stock in).
    /// </summary>
    public decimal? Entry { get; set; }

    /// <summary>
    /// Output quantity (stock out).
    /// </summary>
    public decimal? Output { get; set; }

    /// <summary>
    /// Line-level remark.
    /// </summary>
    [MaxLength(200)]
    public string? Remark { get; set; }

    /// <summary>
    /// Header navigation.
    /// </summary>
    [ForeignKey(nameof(ReceiptId))]
    public virtual StockTransactionEntity? StockTransaction { get; set; }
}
