/*
 * Represents one case transaction, optionally tied to an installment, along with the organisation,
 * customer and case definition objects printed beside it. The constructor creates those three
 * nested objects with their own sample values. It then fills the transaction with a preview
 * collection of 1000 that refers to installment 1 of a plan.
 */
using System;
using DevExpress.DataAccess.ObjectBinding;

namespace Obmerio.ZalnoRen.Reports.Reports
{
    [HighlightedClass()]
    public class CaseTransactionInfo
    {
        public CaseTransactionInfo()
        {
            // Initialize related data source objects.
            OrganisationInfo = new OrganisationInfo();
            CustomerInfo = new CustomerInfo();
            CaseDefinitionInfo = new CaseDefinitionInfo();

            // Initialize properties with default values for preview purposes.
            TransactionDate = DateTime.Now;
            TransactionType = "Collection";
            TransactionTypeName = "TAHSİLAT";
            // The four Guid links are set to null explicitly, which is also their default, so the
            // sample is linked to no stored definition, group, customer or transfer.
            CaseDefinitionId = null;
            CaseTransactionGroupId = null;
            CustomerId = null;
            DocumentNumber = "DOC001";
            Amount = 1000.00m;
            Remark = "Sample remark for the case transaction.";
            TransferId = null;
            ReceiptId = "RCPT001";
            Balance = 0.00m;
            InstallmentPlanDocumentNumber = "PLAN001";
            InstallmentDocumentNumber = "TAK001";
            InstallmentOrderNumber = 1;
            // The due date is one month after construction, so the Pending_NotDue status code
            // matches it on whatever day the preview runs. InstallmentRemainingAmount (500) is
            // half of Amount.
            InstallmentDueDate = DateTime.Now.AddMonths(1);
            InstallmentRemainingAmount = 500.00m;
            InstallmentStatus = "Pending_NotDue";
            InstallmentStatusDisplayName = "Vadesi Gelmemiş";
        }

        // Related data source objects.
        public OrganisationInfo OrganisationInfo { get; set; }
        public CustomerInfo CustomerInfo { get; set; }
        public CaseDefinitionInfo CaseDefinitionInfo { get; set; }

        // Case transaction properties.
        public DateTime? TransactionDate { get; set; }
        public string TransactionType { get; set; }
        public string TransactionTypeName { get; set; }
        public Guid? CaseDefinitionId { get; set; }
        public Guid? CaseTransactionGroupId { get; set; }
        public Guid? CustomerId { get; set; }
        public string DocumentNumber { get; set; }
        public decimal? Amount { get; set; }
        public string Remark { get; set; }
        public Guid? TransferId { get; set; }
        public string ReceiptId { get; set; }
        /// <summary>
        /// Balance has an internal setter, so code outside this assembly can read it but not assign
        /// it.
        /// </summary>
        public decimal Balance { get; internal set; }
        public string InstallmentPlanDocumentNumber { get; set; }
        public string InstallmentDocumentNumber { get; set; }
        public int InstallmentOrderNumber { get; set; }
        public DateTime? InstallmentDueDate { get; set; }
        public decimal InstallmentRemainingAmount { get; set; }
        public string InstallmentStatus { get; set; }
        public string InstallmentStatusDisplayName { get; set; }
    }
}
