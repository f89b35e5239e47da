/*
 * Read model for transaction listings. It repeats the CustomerTransactionEntity columns and length
 * limits. It adds InvoiceNumber, a case definition id and name, and the customer name, none of
 * which the entity holds.
 */
using Obmerio.Core.Data;
using System;
using System.ComponentModel.DataAnnotations;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.ReportModels
{
    public class ListOfCustomerTransaction : Entity<Guid>
    {
        public Guid? CustomerId { get; set; }

        [MaxLength(36)]
        public string TransactionType { get; set; }

        [MaxLength(255)]
        public string DocumentNumber { get; set; }

        /// <summary>
        /// InvoiceNumber has no counterpart in CustomerTransactionEntity, so the query that fills
        /// it must take it from elsewhere.
        /// </summary>
        [MaxLength(64)]
        public string InvoiceNumber { get; set; }

        public DateTime? DocumentDate { get; set; }

        public decimal? Debt { get; set; }

        public decimal? Receivable { get; set; }

        [MaxLength(255)]
        public string Remark { get; set; }

        [MaxLength(50)]
        public string ReceiptId { get; set; }

        /// <summary>
        /// The id and name come as a pair, so a listing can show the name without a further lookup.
        /// </summary>
        public Guid? CaseDefinitionId { get; set; }

        public string CaseDefinitionName { get; set; }

        public string CustomerName { get; set; }
    }
}
