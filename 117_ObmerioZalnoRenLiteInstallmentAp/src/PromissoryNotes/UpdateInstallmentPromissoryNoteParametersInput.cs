/*
 * Collects the parameters used to print promissory notes for an installment plan: the plan,
 * guarantor details, creditor, issue date and place, court place, and six selected print options.
 * InitializeAsync registers ten NotEmpty rules and hands them, with this instance, to
 * ValidatorService, so it must complete before validation. Guarantor fields and IssueDate have no
 * rules and may stay empty or null. Every setter passes straight through SetProperty with no
 * gating.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes;

public class UpdateInstallmentPromissoryNoteParametersInput : ValidatableDto<Guid>
{
    /// <summary>
    /// Non-nullable here, unlike the plan reference on the installment inputs. Its unset state is
    /// therefore Guid.Empty, which the first rule rejects.
    /// </summary>
    private Guid installmentPlanId;
    /// <summary>
    /// Guarantor strings start empty rather than null and are never checked, so this object
    /// validates without any guarantor details.
    /// </summary>
    private string guarantorFullName = string.Empty;
    private string guarantorPhoneNumber = string.Empty;
    private string guarantorAddress = string.Empty;
    private string guarantorNationalIdentifier = string.Empty;
    /// <summary>
    /// Starts as an empty string, which NotEmpty treats as missing, so CreditorName fails
    /// validation until it is filled in.
    /// </summary>
    private string creditorName = string.Empty;
    private DateTime? issueDate;
    /// <summary>
    /// IssuePlace and CourtPlace also start empty and each has a NotEmpty rule, so both must be
    /// supplied.
    /// </summary>
    private string issuePlace = string.Empty;
    private string courtPlace = string.Empty;
    /// <summary>
    /// The six selection fields start as null and each has its own NotEmpty rule, so all six must
    /// hold non-blank text before validation passes.
    /// </summary>
    private string selectedPrintMethod;
    private string selectedAmountAgreementType;
    private string selectedPromissoryNoteSuffix;
    private string selectedAcceptanceSuffix;
    private string selectedCentsPayableSuffix;
    private string selectedOrderOfPaymentSuffix;

    public override async Task InitializeAsync()
    {
        // The base initialization finishes before L is read to build the messages.
        await base.InitializeAsync();

        var validator = new InlineValidator<UpdateInstallmentPromissoryNoteParametersInput>();
        // Rejects Guid.Empty, which is also the field's initial value.
        validator
            .RuleFor(x => x.InstallmentPlanId)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],
            L["InstallmentPlanId"]));

        // Whitespace-only text is rejected just as null and empty text are; there is no check on
        // which values are allowed.
        validator
            .RuleFor(x => x.SelectedPrintMethod)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],
                L["SelectedPrintMethod"]));

        validator
            .RuleFor(x => x.SelectedAmountAgreementType)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],
                L["SelectedAmountAgreementType"]));

        validator
            .RuleFor(x => x.SelectedPromissoryNoteSuffix)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],
                L["SelectedPromissoryNoteSuffix"]));

        validator
            .RuleFor(x => x.SelectedAcceptanceSuffix)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],
                L["SelectedAcceptanceSuffix"]));

        validator
            .RuleFor(x => x.SelectedCentsPayableSuffix)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],
                L["SelectedCentsPayableSuffix"]));

        validator
            .RuleFor(x => x.SelectedOrderOfPaymentSuffix)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],
                L["SelectedOrderOfPaymentSuffix"]));

        // No length limit applies to the place fields, only the requirement that they are not
        // blank.
        validator
            .RuleFor(x => x.IssuePlace)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],
                L["IssuePlace"]));

        validator
            .RuleFor(x => x.CourtPlace)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],
                L["CourtPlace"]));

        // All ten messages share one localized template, with the localized field name inserted
        // when InitializeAsync runs.
        validator
            .RuleFor(x => x.CreditorName)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],
                L["CreditorName"]));

        // The validator built above, with its fixed message texts, is what ValidatorService checks
        // this instance against.
        ValidatorService = new ValidatorService<UpdateInstallmentPromissoryNoteParametersInput>(validator, this);
    }

    public Guid InstallmentPlanId
    {
        get => installmentPlanId;
        set => SetProperty(ref installmentPlanId, value);
    }

    public string SelectedPrintMethod
    {
        get => selectedPrintMethod;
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

    public string CreditorName
    {
        get => creditorName;
        set => SetProperty(ref creditorName, value);
    }

    /// <summary>
    /// Nullable with no rule, so a null issue date is accepted.
    /// </summary>
    public DateTime? IssueDate
    {
        get => issueDate;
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
