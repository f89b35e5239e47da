/*
 * One row of a customer account statement, with optional invoice line items; Debt, Receivable and
 * Balance are nullable, and nothing here computes them.
 */
using System;
using System.Collections.Generic;
using DevExpress.DataAccess.ObjectBinding;

namespace Obmerio.ZalnoRen.Reports.Reports
{
    [HighlightedClass()]
    public class CustomerTransactionInfo
    {
        public CustomerTransactionInfo()
        {
            // Starting with an empty list means rows without line items, such as collections,
            // expose zero details instead of null.
            TransactionDetails = new List<InvoiceDetailInfo>();
        }
        public List<InvoiceDetailInfo> TransactionDetails { get; set; }
        public string TransactionType { get; set; }
        public string TransactionTypeText { get; set; }
        public string DocumentNumber { get; set; }
        public DateTime? DocumentDate { get; set; }
        public decimal? Debt { get; set; }
        public decimal? Receivable { get; set; }
        public decimal? Balance { get; set; }
        public string Remark { get; set; }
        public string ReceiptId { get; set; }
    }
}
