/*
 * Holds an invoice header with its organisation, customer and line items for report binding. The
 * constructor builds sample content: fresh organisation and customer objects, three detail lines,
 * header totals and remarks. The spelled-out grand total is computed once, from GrandTotal, at the
 * end of construction. GrandTotal and GrandTotalHumanReadable therefore agree only while a caller
 * keeps them in step.
 */
using DevExpress.DataAccess.ObjectBinding;
using Humanizer;
using System;
using System.Collections.Generic;

namespace Obmerio.ZalnoRen.Reports.Reports;

/// <summary>
/// DevExpress attribute that highlights this type when an object data source is chosen.
/// </summary>
[HighlightedClass]
public class InvoiceInfo
{
    /// <summary>
    /// Splits the amount into a truncated whole part and two truncated decimal places, spells each
    /// in the current culture, and joins them with a comma. In English, 1180.00 becomes "one
    /// thousand one hundred and eighty, zero". It reads no instance state, so it works before any
    /// property is set.
    /// </summary>
    public string HumanizeDecimal(decimal amount)
    {
        var wholePart = (int)Math.Truncate(amount);
        var fractionalPart = (int)((amount - wholePart) * 100);

        return $"{wholePart.ToWords()}, {fractionalPart.ToWords()}";
    }

    public Guid InvoiceId { get; set; } = Guid.Empty;
    public OrganisationInfo OrganisationInfo { get; set; }
    public CustomerInfo CustomerInfo { get; set; }
    /// <summary>
    /// Sample lines follow SubTotal = Total + VatAmount, where VatAmount = VatBase × Vat / 100. The
    /// first line gives 500 × 18 / 100 = 90 and a SubTotal of 590.
    /// </summary>
    public List<InvoiceDetailInfo> InvoiceDetails { get; set; }

    public string DocumentNumber { get; set; }
    public DateTime InvoiceDate { get; set; }

    public decimal TotalAmount { get; set; }
    public decimal TaxAmount { get; set; }
    
    public decimal GrandTotal { get; set; }
    public string GrandTotalHumanReadable { get; set; }

    /// <summary>
    /// This property and the shipment and receipt-type properties below can only be set from within
    /// this assembly.
    /// </summary>
    public string Remark { get; internal set; }

    public DateTime? ShipmentDate { get; internal set; }
    public string ShipmentRemark { get; internal set; }

    public string ReceiptType { get; internal set; }
    public string ReceiptTypeText { get; internal set; }

    public InvoiceInfo()
    {
        OrganisationInfo = new OrganisationInfo();
        CustomerInfo = new CustomerInfo();
        
        InvoiceDetails = new List<InvoiceDetailInfo>
        {
            new InvoiceDetailInfo
            {
                TransactionId = null,
                TransactionDate = DateTime.Now,
                ReceiptId = null,
                ProductId = null,
                ProductName = "Sample Product 1",
                UserName = "admin",
                UnitType = "P",
                UnitTypeText = "Piece",
                UnitPrice = 500.00m,
                Quantity = 1m,
                Total = 500.00m,
                CustomerOrderNumber = 1,
                Vat = 18.00m,
                VatAmount = 90.00m,
                VatBase = 500.00m,
                Discount = 0.00m,
                DiscountAmount = 0.00m,
                SubTotal = 590.00m,
                Remark = "First item remark"
            },
            new InvoiceDetailInfo
            {
                TransactionId = null,
                TransactionDate = DateTime.Now,
                ReceiptId = null,
                ProductId = null,
                ProductName = "Sample Product 2",
                UserName = "admin",
                UnitType = "P",
                UnitTypeText = "Piece",
                UnitPrice = 500.00m,
                Quantity = 2m,
                Total = 1000.00m,
                CustomerOrderNumber = 2,
                Vat = 18.00m,
                VatAmount = 180.00m,
                VatBase = 1000.00m,
                Discount = 0.00m,
                DiscountAmount = 0.00m,
                SubTotal = 1180.00m,
                Remark = "Second item remark"
            },
            new InvoiceDetailInfo
            {
                TransactionId = null,
                TransactionDate = DateTime.Now,
                ReceiptId = null,
                ProductId = null,
                ProductName = "Sample Product 3",
                UserName = "admin",
                UnitType = "P",
                UnitTypeText = "Piece",
                UnitPrice = 0.00m,
                Quantity = 1m,
                Total = 0.00m,
                CustomerOrderNumber = 3,
                Vat = 0.00m,
                VatAmount = 0.00m,
                VatBase = 0.00m,
                Discount = 0.00m,
                DiscountAmount = 0.00m,
                SubTotal = 0.00m,
                Remark = "Third item remark"
            }
        };

        InvoiceId = Guid.Empty;
        DocumentNumber = "INV-0001";
        InvoiceDate = DateTime.Now;

        // Header totals are set directly rather than summed from InvoiceDetails, so changing the
        // lines leaves them unchanged.
        TotalAmount = 1000.00m;
        TaxAmount = 180.00m;
        GrandTotal = 1180.00m;
        // Must run after the GrandTotal assignment; run earlier, it would spell out zero.
        GrandTotalHumanReadable = HumanizeDecimal(GrandTotal);

        Remark = "Thank you for your business.";

        ShipmentDate = DateTime.Now.AddDays(3);
        ShipmentRemark = "Handle with care.";

        ReceiptType = "SalesInvoice";
        ReceiptTypeText = "Sales Invoice";
    }
}
