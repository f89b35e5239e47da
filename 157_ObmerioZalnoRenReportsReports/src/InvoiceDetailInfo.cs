/*
 * Carries one invoice line for binding. Every value except InvoiceDetailId is nullable, so a
 * missing price, quantity or tax figure stays null rather than becoming zero.
 */
using System;

namespace Obmerio.ZalnoRen.Reports.Reports;

public class InvoiceDetailInfo
{
    public Guid? TransactionId { get; set; }
    public DateTime? TransactionDate { get; set; }

    public Guid? ReceiptId { get; set; }

    public Guid? ProductId { get; set; }
    public string ProductName { get; set; }

    public string UserName { get; set; }

    public string UnitType { get; set; }
    public string UnitTypeText { get; set; }

    public decimal? UnitPrice { get; set; }
    public decimal? Quantity { get; set; }
    public decimal? Total { get; set; }

    public int? CustomerOrderNumber { get; set; }

    public decimal? Vat { get; set; }
    public decimal? VatAmount { get; set; }
    public decimal? VatBase { get; set; }

    public decimal? Discount { get; set; }
    public decimal? DiscountAmount { get; set; }

    public decimal? SubTotal { get; set; }

    public string Remark { get; set; }

    /// <summary>
    /// This is the only non-nullable identifier; left unset it is Guid.Empty.
    /// </summary>
    public Guid InvoiceDetailId { get; set; }
}
