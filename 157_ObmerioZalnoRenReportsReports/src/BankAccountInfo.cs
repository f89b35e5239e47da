/*
 * Supplies one sample bank account, with a constructor that fills codes, branch details and
 * balances. Id, BankId and Description are not set and keep their defaults: Guid.Empty, null and
 * null.
 */
using System;
using DevExpress.DataAccess.ObjectBinding;

namespace Obmerio.ZalnoRen.Reports.Reports
{
    [HighlightedClass()]
    public class BankAccountInfo
    {

        public BankAccountInfo()
        {
            AccountCode = "BANK-001";
            AccountName = "Sample Bank Account";
            AccountTypeCode = "Current";
            CurrencyType = "TRY";
            IBAN = "TR000000000000000000000000";
            AccountNo = "00000001";
            BranchCode = "001";
            BranchName = "Main Branch";
            // The balances agree: opening 0 plus BankInput 1000 minus BankOutput 250 gives
            // BankBalance 750. All three are literals and are not recomputed when one changes.
            OpeningBalance = 0m;
            OpeningBalanceDate = DateTime.Today;
            BankInput = 1000m;
            BankOutput = 250m;
            BankBalance = 750m;
            BankAccountStatu = "Active";
        }

        public Guid Id { get; set; }
        public Guid? BankId { get; set; }
        public string AccountCode { get; set; }
        public string AccountName { get; set; }
        public string AccountTypeCode { get; set; }
        public string CurrencyType { get; set; }
        public string IBAN { get; set; }
        public string AccountNo { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        public decimal? OpeningBalance { get; set; }
        public DateTime? OpeningBalanceDate { get; set; }
        public string BankAccountStatu { get; set; }
        public string Description { get; set; }

        public decimal? BankInput { get; set; }
        public decimal? BankOutput { get; set; }
        public decimal? BankBalance { get; set; }
    }
}
