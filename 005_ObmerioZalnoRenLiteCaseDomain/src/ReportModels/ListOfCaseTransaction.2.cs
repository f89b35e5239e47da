using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.ReportModels
{
    /// <summary>
    /// Report row for one cash box transaction, carrying the stored columns plus display names.
    /// </summary>
    public class ListOfCaseTransaction : Entity<int>
    {
        public DateTime? TransactionDate { get; set; }
        public string? TransactionType { get; set; }
        public int? CaseDefinitionId { get; set; }
        public int? CaseTransactionGroupId { get; set; }
        public int? CustomerId { get; set; }
        public string? DocumentNumber { get; set; }
        public decimal? Debt { get; set; }
        public decimal? Receivable { get; set; }
        public string? Remark { get; set; }
        public int? TransferId { get; set; }
        public string? ReceiptId { get; set; }

        /// <summary>
        /// Filled from the customer and group records for display only; no matching entity column
        /// exists.
        /// </summary>
        public string? CustomerName { get; set; }
        public string? CaseTransactionGroupName { get; set; }
    }
}
