/*
 * Carries the options for printing a promissory note: the print method, the amount agreement type,
 * four suffix selections, guarantor details, creditor name, issue date and the issue and court
 * places. Every value is set once in the constructor and exposed through a get-only property, so
 * an instance cannot change after it is built. All members are nullable, and the class does no
 * validation and fills in no defaults, so code that reads it must handle null for each one.
 */
namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels
{
    internal sealed class InstallmentPromissoryNotePrintParameters
    {
        /// <summary>
        /// Fourteen positional parameters, thirteen of them strings in a row, so arguments passed
        /// in swapped order still compile and are stored under the wrong property.
        /// </summary>
        public InstallmentPromissoryNotePrintParameters(
            string? printMethod,
            string? amountAgreementType,
            string? selectedPromissoryNoteSuffix,
            string? selectedAcceptanceSuffix,
            string? selectedCentsPayableSuffix,
            string? selectedOrderOfPaymentSuffix,
            string? guarantorFullName,
            string? guarantorPhoneNumber,
            string? guarantorAddress,
            string? guarantorNationalIdentifier,
            string? creditorName,
            DateTime? issueDate,
            string? issuePlace,
            string? courtPlace)
        {
            PrintMethod = printMethod;
            AmountAgreementType = amountAgreementType;
            SelectedPromissoryNoteSuffix = selectedPromissoryNoteSuffix;
            SelectedAcceptanceSuffix = selectedAcceptanceSuffix;
            SelectedCentsPayableSuffix = selectedCentsPayableSuffix;
            SelectedOrderOfPaymentSuffix = selectedOrderOfPaymentSuffix;
            GuarantorFullName = guarantorFullName;
            GuarantorPhoneNumber = guarantorPhoneNumber;
            GuarantorAddress = guarantorAddress;
            GuarantorNationalIdentifier = guarantorNationalIdentifier;
            CreditorName = creditorName;
            IssueDate = issueDate;
            IssuePlace = issuePlace;
            CourtPlace = courtPlace;
        }

        public string? PrintMethod { get; }

        public string? AmountAgreementType { get; }

        public string? SelectedPromissoryNoteSuffix { get; }

        public string? SelectedAcceptanceSuffix { get; }

        public string? SelectedCentsPayableSuffix { get; }

        public string? SelectedOrderOfPaymentSuffix { get; }

        public string? GuarantorFullName { get; }

        public string? GuarantorPhoneNumber { get; }

        public string? GuarantorAddress { get; }

        public string? GuarantorNationalIdentifier { get; }

        public string? CreditorName { get; }

        public DateTime? IssueDate { get; }

        public string? IssuePlace { get; }

        public string? CourtPlace { get; }
    }
}
