/*
 * Holds one line of an Invoice for reports. It mirrors StockTransactionDetailEntity but uses int
 * keys instead of Guid and has no BuyPrice or IsComplimentary fields.
 */
using Obmerio.Core.Data;
using System;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain.ReportModels
{
    public class InvoiceDetail : Entity<int>
    {
        public DateTime? TransactionDate { get; set; }
        /// <summary>
        /// Holds the owning Invoice's int Id. No navigation property leads back to the header.
        /// </summary>
        public int? ReceiptId { get; set; }
        public int? ProductId { get; set; }
        public string UserName { get; set; }
        public string UnitType { get; set; }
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
        /// <summary>
        /// Entry and Output hold separate stock-in and stock-out quantities.
        /// </summary>
        public decimal? Entry { get; set; }
        public decimal? Output { get; set; }
        public string Remark { get; set; }
    }
}
