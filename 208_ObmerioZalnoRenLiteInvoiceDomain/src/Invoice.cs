/*
 * Carries one invoice header for reports: nullable dates, amounts and texts, the customer it
 * belongs to, and its lines. Nothing here computes or checks totals, so Total, Discount and
 * GrandTotal hold whatever the producer set.
 */
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using System;
using System.Collections.Generic;

namespace Obmerio.ZalnoRen.Lite.Invoice.Domain.ReportModels
{
    /// <summary>
    /// Invoice: a stock transaction header with its lines, with the same field names as
    /// StockTransactionEntity so the two copy onto each other by name.
    /// </summary>
    public class Invoice : Obmerio.Core.Data.Entity<Guid>
    {
        public int InternalId { get; set; }
        public DateTime? TransactionDate { get; set; }
        public string? ReceiptType { get; set; }
        public string? UserName { get; set; }
        /// <summary>
        /// Not nullable, so an invoice with no customer set holds Guid.Empty here.
        /// </summary>
        public Guid CustomerId { get; set; }
        public string? PaymentType { get; set; }
        public string? PriceDisplayType { get; set; }
        public decimal? Total { get; set; }
        public decimal? Discount { get; set; }
        public decimal? GrandTotal { get; set; }
        public string? DocumentNumber { get; set; }
        public string? InvoiceNumber { get; set; }
        public string? Remark { get; set; }
        public Guid? CaseDefinitionId { get; set; }
        public string? SellerName { get; set; }
        public decimal? RowDiscount { get; set; }
        public decimal? Cash { get; set; }
        public decimal? CreditCard { get; set; }
        public decimal? OnCredit { get; set; }
        public Guid? CaseDefinitionId2 { get; set; }
        public Guid? WarehouseId { get; set; }
        public DateTime? MaturityDate { get; set; }
        public DateTime? ShipmentDate { get; set; }
        public string? ShipmentStatus { get; set; }
        public string? ShipmentRemark { get; set; }
        /// <summary>
        /// May stay null while CustomerId is set; nothing in this class fills it from the id.
        /// </summary>
        public CustomerEntity? Customer { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add lines without a null check.
        /// </summary>
        public List<InvoiceDetail> InvoiceDetails { get; set; } = new List<InvoiceDetail>();
    }
}
