/*
 * Holds one bank movement for report binding, with a constructor that fills a posted incoming 1000
 * TRY sample. Id stays Guid.Empty, and every nullable Guid, the cancel reason and the commission
 * and reconciliation fields stay null.
 */
using System;
using DevExpress.DataAccess.ObjectBinding;

namespace Obmerio.ZalnoRen.Reports.Reports
{
    [HighlightedClass()]
    public class BankTransactionInfo
    {
        public BankTransactionInfo()
        {
            TransactionNo = "BNK-0001";
            TransactionTypeCode = "CurrentCollection";
            DirectionCode = "In";
            StatusCode = "Posted";
            TransactionDate = DateTime.Today;
            ValueDate = DateTime.Today;
            Amount = 1000m;
            CurrencyType = "TRY";
            // Here LocalAmount is Amount times ExchangeRate (1000 × 1 = 1000). These are literals,
            // so a different rate needs LocalAmount to be set by hand.
            ExchangeRate = 1m;
            LocalAmount = 1000m;
            BankInput = 1000m;
            BankOutput = 0m;
            // BankBalance 1000 equals BankInput 1000 minus BankOutput 0, which matches
            // DirectionCode In.
            BankBalance = 1000m;
            Description = "Sample bank transaction";
        }
        public Guid Id { get; set; }
        public Guid? BankAccountId { get; set; }
        public string TransactionNo { get; set; }
        public string TransactionTypeCode { get; set; }
        public string DirectionCode { get; set; }
        public string StatusCode { get; set; }
        public DateTime? TransactionDate { get; set; }
        public DateTime? ValueDate { get; set; }
        public decimal? Amount { get; set; }
        public string CurrencyType { get; set; }
        public decimal? ExchangeRate { get; set; }
        public decimal? LocalAmount { get; set; }
        public Guid? CurrentAccountId { get; set; }
        public Guid? CashAccountId { get; set; }
        public string Description { get; set; }
        public string RelatedEntityType { get; set; }
        public Guid? RelatedEntityId { get; set; }
        public string CancelReason { get; set; }

        public decimal? BankInput { get; set; }
        public decimal? BankOutput { get; set; }
        public decimal? BankBalance { get; set; }

        /// <summary>
        /// The constructor gives these gross, commission, net and reconciliation fields no sample
        /// value, so they remain null until a caller sets them.
        /// </summary>
        public decimal? GrossAmount { get; set; }
        public decimal? CommissionAmount { get; set; }
        public decimal? NetAmount { get; set; }
        public string ReconciliationStatusCode { get; set; }
        public DateTime? ReconciliationDate { get; set; }
        public string StatementReferenceNo { get; set; }
    }
}
