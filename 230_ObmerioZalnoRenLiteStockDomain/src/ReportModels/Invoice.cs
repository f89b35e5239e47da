/*
 * Holds an invoice header for reports, with an int key and a list of InvoiceDetail lines. Its
 * fields mirror StockTransactionEntity, but ids such as CustomerId and CaseDefinitionId are int
 * here and Guid there.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using System;
using System.Collections.Generic;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain.ReportModels
{
    public class Invoice : Entity<int>
    {    
        public DateTime? TransactionDate { get; set; }
        public string ReceiptType { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Not nullable, so an unset customer reads as 0 rather than null.
        /// </summary>
        public int CustomerId { get; set; }
        public string PaymentType { get; set; }
        public decimal? Total { get; set; }
        public decimal? Discount { get; set; }
        public decimal? GrandTotal { get; set; }
        public string DocumentNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public string Remark { get; set; }
        public int? CaseDefinitionId { get; set; }
        public string SellerName { get; set; }
        public decimal? RowDiscount { get; set; }
        public decimal? Cash { get; set; }
        public decimal? CreditCard { get; set; }
        public decimal? OnCredit { get; set; }
        /// <summary>
        /// Starts as an empty list, so lines can be added or iterated without a null check unless
        /// something assigns null.
        /// </summary>
        public List<InvoiceDetail> InvoiceDetails { get; set; } = new List<InvoiceDetail>();
        public int? CaseDefinitionId2 { get; set; }
        public DateTime? MaturityDate { get; set; }
        public DateTime? ShipmentDate { get; set; }

        public string ShipmentStatus { get; set; }
        public string ShipmentRemark { get; set; }
        /// <summary>
        /// Reuses the Customer domain entity, even though the key above is an int.
        /// </summary>
        public CustomerEntity Customer { get; set; }
    }
}
