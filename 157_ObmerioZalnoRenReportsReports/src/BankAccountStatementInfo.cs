/*
 * Combines an organisation, a bank account and its transactions into one statement object for
 * report binding, with each nested object filled by its own constructor's sample values.
 */
using System;
using System.Collections.Generic;
using DevExpress.DataAccess.ObjectBinding;

namespace Obmerio.ZalnoRen.Reports.Reports
{
    [HighlightedClass()]
    public class BankAccountStatementInfo
    {
        public BankAccountStatementInfo()
        {
            OrganisationInfo = new OrganisationInfo();
            BankAccountInfo = new BankAccountInfo();
            BankTransactions = new List<BankTransactionInfo>
            {
                new BankTransactionInfo()
            };
            // StartDate and EndDate are both today, a one-day range, while PrintDate keeps the
            // full time of construction.
            StartDate = DateTime.Today;
            EndDate = DateTime.Today;
            PrintDate = DateTime.Now;
            OpeningBalance = 0m;
            TotalInput = 1000m;
            TotalOutput = 250m;
            // These totals repeat BankAccountInfo's figures (0 + 1000 − 250 = 750) and are not
            // summed from BankTransactions, whose single row has 1000 in and 0 out.
            ClosingBalance = 750m;
        }
        public OrganisationInfo OrganisationInfo { get; set; }
        public BankAccountInfo BankAccountInfo { get; set; }
        public List<BankTransactionInfo> BankTransactions { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime PrintDate { get; set; }
        public decimal OpeningBalance { get; set; }
        public decimal TotalInput { get; set; }
        public decimal TotalOutput { get; set; }
        public decimal ClosingBalance { get; set; }
    }
}
