/*
 * Holds the values entered for one promissory note: six chosen option strings, a guarantor's name,
 * phone, address and national identifier, a creditor name, an optional issue date, and the issue
 * and court places. Setters call SetProperty without a property name, unlike the other settings
 * models in this namespace.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Settings
{
    public sealed class InstallmentPromissoryNoteParametersModel : BindableBase
    {
        /// <summary>
        /// The six Selected* values start null, while every other text field starts as an empty
        /// string. Readers must handle both null and empty.
        /// </summary>
        private string selectedPrintMethod;
        private string selectedAmountAgreementType;
        private string selectedPromissoryNoteSuffix;
        private string selectedAcceptanceSuffix;
        private string selectedCentsPayableSuffix;
        private string selectedOrderOfPaymentSuffix;
        private string guarantorFullName = string.Empty;
        private string guarantorPhoneNumber = string.Empty;
        private string guarantorAddress = string.Empty;
        private string guarantorNationalIdentifier = string.Empty;
        private string creditorName = string.Empty;
        /// <summary>
        /// Nullable and starts null, so no issue date exists until one is assigned.
        /// </summary>
        private DateTime? issueDate;
        private string issuePlace = string.Empty;
        private string courtPlace = string.Empty;

        public string SelectedPrintMethod
        {
            get => selectedPrintMethod;
            // No name argument is passed here. The name a notification carries depends on how
            // BindableBase.SetProperty supplies it.
            set => SetProperty(ref selectedPrintMethod, value);
        }

        public string SelectedAmountAgreementType
        {
            get => selectedAmountAgreementType;
            set => SetProperty(ref selectedAmountAgreementType, value);
        }

        public string SelectedPromissoryNoteSuffix
        {
            get => selectedPromissoryNoteSuffix;
            set => SetProperty(ref selectedPromissoryNoteSuffix, value);
        }

        public string SelectedAcceptanceSuffix
        {
            get => selectedAcceptanceSuffix;
            set => SetProperty(ref selectedAcceptanceSuffix, value);
        }

        public string SelectedCentsPayableSuffix
        {
            get => selectedCentsPayableSuffix;
            set => SetProperty(ref selectedCentsPayableSuffix, value);
        }

        public string SelectedOrderOfPaymentSuffix
        {
            get => selectedOrderOfPaymentSuffix;
            set => SetProperty(ref selectedOrderOfPaymentSuffix, value);
        }

        /// <summary>
        /// The guarantor fields take any text. None of them is required, trimmed or validated in
        /// this class.
        /// </summary>
        public string GuarantorFullName
        {
            get => guarantorFullName;
            set => SetProperty(ref guarantorFullName, value);
        }

        public string GuarantorPhoneNumber
        {
            get => guarantorPhoneNumber;
            set => SetProperty(ref guarantorPhoneNumber, value);
        }

        public string GuarantorAddress
        {
            get => guarantorAddress;
            set => SetProperty(ref guarantorAddress, value);
        }

        public string GuarantorNationalIdentifier
        {
            get => guarantorNationalIdentifier;
            set => SetProperty(ref guarantorNationalIdentifier, value);
        }

        /// <summary>
        /// CreditorName, IssuePlace and CourtPlace share their names with the three
        /// Installment_DefaultPromissoryNote texts in InstallmentOptionsModel. Nothing in this
        /// class copies those defaults in.
        /// </summary>
        public string CreditorName
        {
            get => creditorName;
            set => SetProperty(ref creditorName, value);
        }

        public DateTime? IssueDate
        {
            get => issueDate;
            // Assigning null clears the date.
            set => SetProperty(ref issueDate, value);
        }

        public string IssuePlace
        {
            get => issuePlace;
            set => SetProperty(ref issuePlace, value);
        }

        public string CourtPlace
        {
            get => courtPlace;
            set => SetProperty(ref courtPlace, value);
        }
    }
}
