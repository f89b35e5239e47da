/*
 * Holds installment defaults as bindable properties, grouped into plan defaults, case creation
 * ids, document number templates, promissory note option defaults and promissory note parameter
 * texts. Every setter passes nameof of its Installment_-prefixed property, so change notifications
 * carry the public name rather than the shorter field name. No setter checks its value, and the
 * field initializers are the only defaults this class supplies.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Settings
{
    public sealed class InstallmentOptionsModel : BindableBase
    {
        #region Defaults

        /// <summary>
        /// Starts at 6. Like the other counts, the setter accepts any int, including 0 or a
        /// negative value.
        /// </summary>
        private int defaultMaturityMonthCount = 6;
        private int defaultInstallmentIntervalMonthCount = 1;
        /// <summary>
        /// This field has no initializer, so the day interval starts at 0 while the month interval
        /// starts at 1.
        /// </summary>
        private int defaultInstallmentIntervalDayCount;
        /// <summary>
        /// Starts false, while the remainder flag below starts true.
        /// </summary>
        private bool applyDelayPenaltyByDefault;
        private bool applyRemainderToFirstInstallmentByDefault = true;
        /// <summary>
        /// Starts at 50. The m suffix makes it a decimal literal, so no binary floating-point
        /// rounding enters the value.
        /// </summary>
        private decimal defaultMinimumSliceRemainder = 50m;
        /// <summary>
        /// Plain text starting as Draft. Nothing here checks it against any list of plan statuses.
        /// </summary>
        private string defaultInstallmentPlanStatus = "Draft";

        public int Installment_DefaultMaturityMonthCount
        {
            get => defaultMaturityMonthCount;
            set => SetProperty(ref defaultMaturityMonthCount, value, nameof(Installment_DefaultMaturityMonthCount));
        }

        /// <summary>
        /// The public name differs from the field name. Bindings and notifications use
        /// Installment_DefaultIntervalMonthCount.
        /// </summary>
        public int Installment_DefaultIntervalMonthCount
        {
            get => defaultInstallmentIntervalMonthCount;
            set => SetProperty(ref defaultInstallmentIntervalMonthCount, value, nameof(Installment_DefaultIntervalMonthCount));
        }

        public int Installment_DefaultIntervalDayCount
        {
            get => defaultInstallmentIntervalDayCount;
            set => SetProperty(ref defaultInstallmentIntervalDayCount, value, nameof(Installment_DefaultIntervalDayCount));
        }

        public bool Installment_ApplyDelayPenaltyByDefault
        {
            get => applyDelayPenaltyByDefault;
            set => SetProperty(ref applyDelayPenaltyByDefault, value, nameof(Installment_ApplyDelayPenaltyByDefault));
        }

        public bool Installment_ApplyRemainderToFirstByDefault
        {
            get => applyRemainderToFirstInstallmentByDefault;
            set => SetProperty(ref applyRemainderToFirstInstallmentByDefault, value, nameof(Installment_ApplyRemainderToFirstByDefault));
        }

        /// <summary>
        /// A decimal amount with no lower bound enforced, so 0 or a negative value is stored as
        /// given.
        /// </summary>
        public decimal Installment_DefaultMinimumSliceRemainder
        {
            get => defaultMinimumSliceRemainder;
            set => SetProperty(ref defaultMinimumSliceRemainder, value, nameof(Installment_DefaultMinimumSliceRemainder));
        }

        public string Installment_DefaultPlanStatus
        {
            get => defaultInstallmentPlanStatus;
            set => SetProperty(ref defaultInstallmentPlanStatus, value, nameof(Installment_DefaultPlanStatus));
        }
        #endregion

        #region Case Creation

        /// <summary>
        /// Both case ids start null and stay null until assigned.
        /// </summary>
        private Guid? caseDefinitionId;

        public Guid? Installment_CaseDefinitionId
        {
            get => caseDefinitionId;
            set => SetProperty(ref caseDefinitionId, value, nameof(Installment_CaseDefinitionId));
        }

        private Guid? caseTransactionGroupId;

        public Guid? Installment_CaseTransactionGroupId
        {
            get => caseTransactionGroupId;
            set => SetProperty(ref caseTransactionGroupId, value, nameof(Installment_CaseTransactionGroupId));
        }
        #endregion

        #region Document Number Generation

        /// <summary>
        /// The slice template is the plan template with a -{OrderNumber:00} part appended. Both are
        /// stored as plain text, and nothing in this class expands the braces or checks their
        /// names.
        /// </summary>
        private string sliceDocumentNumberTemplate = "C{CustomerId:hex}-T{PlanId:hex}-{OrderNumber:00}";

        public string Installment_SliceDocumentNumberTemplate
        {
            get => sliceDocumentNumberTemplate;
            set => SetProperty(ref sliceDocumentNumberTemplate, value, nameof(Installment_SliceDocumentNumberTemplate));
        }


        private string planDocumentNumberTemplate = "C{CustomerId:hex}-T{PlanId:hex}";

        /// <summary>
        /// Any string is accepted, including one without the CustomerId or PlanId placeholders.
        /// </summary>
        public string Installment_PlanDocumentNumberTemplate
        {
            get => planDocumentNumberTemplate;
            set => SetProperty(ref planDocumentNumberTemplate, value, nameof(Installment_PlanDocumentNumberTemplate));
        }

        #endregion
        #region Promissory Note Defaults

        /// <summary>
        /// These six defaults start null, while the three parameter texts further down start as
        /// empty strings. Code reading both groups must therefore handle null as well as empty.
        /// </summary>
        private string defaultPromissoryNotePrintMethod;
        private string defaultPromissoryNoteAmountAgreementType;
        private string defaultPromissoryNoteSuffix;
        private string defaultAcceptanceSuffix;
        private string defaultCentsPayableSuffix;
        private string defaultOrderOfPaymentSuffix;

        public string Installment_DefaultPromissoryNotePrintMethod
        {
            get => defaultPromissoryNotePrintMethod;
            set => SetProperty(ref defaultPromissoryNotePrintMethod, value, nameof(Installment_DefaultPromissoryNotePrintMethod));
        }

        public string Installment_DefaultPromissoryNoteAmountAgreementType
        {
            get => defaultPromissoryNoteAmountAgreementType;
            set => SetProperty(ref defaultPromissoryNoteAmountAgreementType, value, nameof(Installment_DefaultPromissoryNoteAmountAgreementType));
        }

        public string Installment_DefaultPromissoryNoteSuffix
        {
            get => defaultPromissoryNoteSuffix;
            set => SetProperty(ref defaultPromissoryNoteSuffix, value, nameof(Installment_DefaultPromissoryNoteSuffix));
        }

        public string Installment_DefaultAcceptanceSuffix
        {
            get => defaultAcceptanceSuffix;
            set => SetProperty(ref defaultAcceptanceSuffix, value, nameof(Installment_DefaultAcceptanceSuffix));
        }

        public string Installment_DefaultCentsPayableSuffix
        {
            get => defaultCentsPayableSuffix;
            set => SetProperty(ref defaultCentsPayableSuffix, value, nameof(Installment_DefaultCentsPayableSuffix));
        }

        public string Installment_DefaultOrderOfPaymentSuffix
        {
            get => defaultOrderOfPaymentSuffix;
            set => SetProperty(ref defaultOrderOfPaymentSuffix, value, nameof(Installment_DefaultOrderOfPaymentSuffix));
        }
        #endregion
        #region Promissory Note Parameters

        /// <summary>
        /// These start as string.Empty rather than null, so a model that was never edited returns
        /// empty text here.
        /// </summary>
        private string defaultPromissoryNoteCreditorName = string.Empty;
        private string defaultPromissoryNoteIssuePlace = string.Empty;
        private string defaultPromissoryNoteCourtPlace = string.Empty;

        public string Installment_DefaultPromissoryNoteCreditorName
        {
            get => defaultPromissoryNoteCreditorName;
            set => SetProperty(ref defaultPromissoryNoteCreditorName, value, nameof(Installment_DefaultPromissoryNoteCreditorName));
        }

        public string Installment_DefaultPromissoryNoteIssuePlace
        {
            get => defaultPromissoryNoteIssuePlace;
            set => SetProperty(ref defaultPromissoryNoteIssuePlace, value, nameof(Installment_DefaultPromissoryNoteIssuePlace));
        }

        public string Installment_DefaultPromissoryNoteCourtPlace
        {
            get => defaultPromissoryNoteCourtPlace;
            set => SetProperty(ref defaultPromissoryNoteCourtPlace, value, nameof(Installment_DefaultPromissoryNoteCourtPlace));
        }
        #endregion
    }
}
