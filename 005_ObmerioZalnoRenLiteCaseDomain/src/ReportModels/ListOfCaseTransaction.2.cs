/*
 * Report row for case transactions that repeats the transaction entity's properties with the same
 * names and types, without their MaxLength limits, and adds two name fields.
 */
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Case.Domain.ReportModels
{
    public partial class ListOfCaseTransaction
    {
        public DateTime? TransactionDate { get; set; }
        public string? TransactionType { get; set; }
        public Guid? CaseDefinitionId { get; set; }
        public Guid? CaseTransactionGroupId { get; set; }
        public Guid? CustomerId { get; set; }
        public string? DocumentNumber { get; set; }
        public decimal? Debt { get; set; }
        public decimal? Receivable { get; set; }
        public string? Remark { get; set; }
        public Guid? TransferId { get; set; }
        public string? ReceiptId { get; set; }

        /// <summary>
        /// Unlike the fields above, these two names have no property on CaseTransactionEntity.
        /// </summary>
        public string? CustomerName { get; set; }
        public string? CaseTransactionGroupName { get; set; }
    }
}
