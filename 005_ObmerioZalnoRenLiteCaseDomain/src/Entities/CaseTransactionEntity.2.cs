using Obmerio.Core.Data;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.Entities
{
    [Table("CaseTransactions")]
    public class CaseTransactionEntity : Entity<int>
    {
        public DateTime? TransactionDate { get; set; }
        /// <summary>
        /// At most ten characters, so type codes must stay short.
        /// </summary>
        [MaxLength(10)]
        public string? TransactionType { get; set; }
        public int? CaseDefinitionId { get; set; }
        public int? CaseTransactionGroupId { get; set; }
        public int? CustomerId { get; set; }
        [MaxLength(255)]
        public string? DocumentNumber { get; set; }
        /// <summary>
        /// Debt and Receivable are separate nullable amounts, not one signed value.
        /// </summary>
        public decimal? Debt { get; set; }
        public decimal? Receivable { get; set; }
        public string? Remark { get; set; }
        public int? TransferId { get; set; }
        /// <summary>
        /// Stored as text up to fifty characters, unlike the integer identifiers above.
        /// </summary>
        [MaxLength(50)]
        public string? ReceiptId { get; set; }
    }
}
