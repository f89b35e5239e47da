/*
 * Holds one invoice line as a plain data object keyed by a Guid through its Entity base, with no
 * logic of its own; every value is set from outside, and all but the complimentary flag may be
 * left null.
 */
using System;

namespace Obmerio.ZalnoRen.Lite.Invoice.Domain.ReportModels
{
    /// <summary>
    /// Invoice line: a stock transaction line, with the same field names as
    /// StockTransactionDetailEntity, plus product fields filled when the invoice is read.
    /// </summary>
    public class InvoiceDetail : Obmerio.Core.Data.Entity<Guid>
    {
        /// <summary>
        /// Nothing here computes or checks one value against another, so totals, VAT and discount
        /// amounts are kept exactly as given, even when they disagree.
        /// </summary>
        public DateTime? TransactionDate { get; set; }
        public Guid? ReceiptId { get; set; }
        public Guid? ProductId { get; set; }
        public string? UserName { get; set; }
        public string? UnitType { get; set; }
        public decimal? UnitPrice { get; set; }
        public decimal? BuyPrice { get; set; }
        /// <summary>
        /// Unlike every other value on the line this flag is not nullable, so a line built without
        /// setting it holds false.
        /// </summary>
        public bool IsComplimentary { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? Total { get; set; }
        public int? CustomerOrderNumber { get; set; }
        public decimal? Vat { get; set; }
        public decimal? VatAmount { get; set; }
        public decimal? VatBase { get; set; }
        public decimal? Discount { get; set; }
        public decimal? DiscountAmount { get; set; }
        public decimal? SubTotal { get; set; }
        public decimal? Entry { get; set; }
        public decimal? Output { get; set; }
        public string? Remark { get; set; }
        public string? StockCode { get; set; }
        public string? Barcode { get; set; }
        public Guid? ProductGroupId { get; set; }
        public string? ProductGroupDescription { get; set; }
        public string? ProductGroupName { get; set; }
        public string? ProductName { get; set; }
        public string? ShortName { get; set; }
        public string? ProductCode { get; set; }
        public string? Remark1 { get; set; }
        public string? Remark2 { get; set; }
        public string? SpecialCode1 { get; set; }
        public string? SpecialCode2 { get; set; }
    }
}
