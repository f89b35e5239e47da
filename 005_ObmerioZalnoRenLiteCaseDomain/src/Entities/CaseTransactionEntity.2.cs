/*
 * Adds to the partial case transaction entity a date, a type code of at most ten characters,
 * optional Guid links, two amounts, and document, remark and receipt text.
 */
using Obmerio.Core.Data;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.Entities
{
    public partial class CaseTransactionEntity
    {
        public DateTime? TransactionDate { get; set; }
        [MaxLength(10)]
        public string? TransactionType { get; set; }
        /// <summary>
        /// All three links are nullable Guids, so a transaction may have no case, group or customer
        /// set.
        /// </summary>
        public Guid? CaseDefinitionId { get; set; }
        public Guid? CaseTransactionGroupId { get; set; }
        public Guid? CustomerId { get; set; }
        [MaxLength(255)]
        public string? DocumentNumber { get; set; }
        /// <summary>
        /// Both amounts are nullable decimals, and nothing here requires that only one of them is
        /// set.
        /// </summary>
        public decimal? Debt { get; set; }
        public decimal? Receivable { get; set; }
        public string? Remark { get; set; }
        public Guid? TransferId { get; set; }
        /// <summary>
        /// Stored as text up to fifty characters, unlike the Guid identifiers above.
        /// </summary>
        [MaxLength(50)]
        public string? ReceiptId { get; set; }
    }
}
