using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;

/// <summary>
/// Stock transaction header (entry / output).
/// </summary>
public partial class StockTransactionEntity
{
    /// <summary>
    /// Transaction date.
    /// </summary>
    public DateTime? TransactionDate { get; set; }

    /// <summary>
    /// Receipt type.
    /// </summary>
    [MaxLength(50)]
    public string? ReceiptType { get; set; }

    /// <summary>
    /// User who created the transaction.
    /// </summary>
    [MaxLength(50)]
    public string? UserName { get; set; }

    /// <summary>
    /// Customer id.
    /// </summary>
    public Guid CustomerId { get; set; }

    /// <summary>
    /// Payment type.
    /// </summary>
    [MaxLength(10)]
    public string? PaymentType { get; set; }

    /// <summary>
    /// Whether the prices were entered with or without VAT (PriceDisplayTypeManager codes).
    /// </summary>
    [MaxLength(20)]
    public string? PriceDisplayType { get; set; }

    /// <summary>
    /// Total.
    /// </summary>
    public decimal? Total { get; set; }

    /// <summary>
    /// Header-level discount.
    /// </summary>
    public decimal? Discount { get; set; }

    /// <summary>
    /// Grand total.
    /// </summary>
    public decimal? GrandTotal { get; set; }

    /// <summary>
    /// Document number.
    /// </summary>
    [MaxLength(50)]
    public string? DocumentNumber { get; set; }

    /// <summary>
    /// Invoice number.
    /// </summary>
    [MaxLength(64)]
    public string? InvoiceNumber { get; set; }

    /// <summary>
    /// Free-text remark.
    /// </summary>
    [MaxLength(255)]
    public string? Remark { get; set; }

    /// <summary>
    /// Case definition (first case).
    /// </summary>
    public Guid? CaseDefinitionId { get; set; }

    /// <summary>
    /// Seller name.
    /// </summary>
    [MaxLength(50)]
    public string? SellerName { get; set; }

    /// <summary>
    /// Row-level discount total.
    /// </summary>
    public decimal? RowDiscount { get; set; }

    /// <summary>
    /// Cash amount.
    /// </summary>
    public decimal? Cash { get; set; }

    /// <summary>
    /// Credit card amount.
    /// </summary>
    public decimal? CreditCard { get; set; }

    /// <summary>
    /// On credit amount.
    /// </summary>
    public decimal? OnCredit { get; set; }

    /// <summary>
    /// Case definition (second case).
    /// </summary>
    public Guid? CaseDefinitionId2 { get; set; }

    /// <summary>
    /// Maturity date.
    /// </summary>
    public DateTime? MaturityDate { get; set; }

    /// <summary>
    /// Shipment date.
    /// </summary>
    public DateTime? ShipmentDate { get; set; }

    /// <summary>
    /// Shipment status.
    /// </summary>
    [MaxLength(50)]
    public string? ShipmentStatus { get; set; }

    /// <summary>
    /// Shipment remark.
    /// </summary>
    [MaxLength(255)]
    public string? ShipmentRemark { get; set; }

    /// <summary>
    /// Customer aggregate.
    /// </summary>
    public Customer.Domain.Entities.CustomerEntity? Customer { get; set; }
    /// <summary>
    /// Stock transaction details (lines).
    /// </summary>
    public ICollection<StockTransactionDetailEntity> StockTransactionDetails { get; set; } = [];
}
