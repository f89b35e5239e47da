/*
 * Maps a row of the CustomerTransactions table: a dated document line for a customer. Debt and
 * Receivable are separate nullable amounts. The customer is referenced only by its nullable key,
 * with no navigation property.
 */
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Customer.Domain.Entities
{
    [Table("CustomerTransactions")]
    public class CustomerTransactionEntity : ZalnoRenEntity
    {
        public Guid? CustomerId { get; set; }

        [MaxLength(36)]
        public string TransactionType { get; set; }

        [MaxLength(255)]
        public string DocumentNumber { get; set; }

        public DateTime? DocumentDate { get; set; }

        /// <summary>
        /// Debt and Receivable are kept as two columns, not one signed amount, so a balance needs
        /// both.
        /// </summary>
        public decimal? Debt { get; set; }

        public decimal? Receivable { get; set; }

        [MaxLength(255)]
        public string Remark { get; set; }

        [MaxLength(50)]
        public string ReceiptId { get; set; }
    }
}
