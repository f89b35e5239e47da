/*
 * Holds the parameters for creating a promissory note tied to an installment plan, and builds its
 * own FluentValidation rules when it is initialized. Every property stores its value by passing
 * its private backing field to SetProperty. InitializeAsync registers an InlineValidator that
 * requires the plan id, the six Selected strings, the issue place, the court place and the
 * creditor name. The guarantor fields and IssueDate have no rule. Validation through these rules
 * is possible only after InitializeAsync has been awaited, because that is where ValidatorService
 * is assigned.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes;

public class CreateInstallmentPromissoryNoteParametersInput : ValidatableDto<Guid>
{
    private Guid installmentPlanId;
    private string selectedPrintMethod;
    private string selectedAmountAgreementType;
    private string selectedPromissoryNoteSuffix;
    private string selectedAcceptanceSuffix;
    private string selectedCentsPayableSuffix;
    private string selectedOrderOfPaymentSuffix;
    /// <summary>
    /// The guarantor fields start as empty strings and have no validation rule, so they may stay
    /// empty. Unlike the Selected fields above, which start as null, they are not null on a fresh
    /// instance.
    /// </summary>
    private string guarantorFullName = string.Empty;
    private string guarantorPhoneNumber = string.Empty;
    private string guarantorAddress = string.Empty;
    private string guarantorNationalIdentifier = string.Empty;
    private string creditorName = string.Empty;
    /// <summary>
    /// IssueDate is nullable and has no rule, so an instance passes validation without an issue
    /// date.
    /// </summary>
    private DateTime? issueDate;
    private string issuePlace = string.Empty;
    private string courtPlace = string.Empty;

    /// <summary>
    /// Runs the base initialization first, then builds a fresh validator and assigns
    /// ValidatorService one bound to this instance. Each call creates a new validator, so a second
    /// call rebuilds the rules rather than adding them twice.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validator = new InlineValidator<CreateInstallmentPromissoryNoteParametersInput>();

        // NotEmpty on a Guid rejects Guid.Empty, which is also the default value, so an instance
        // whose InstallmentPlanId was never set fails this rule.
        validator.RuleFor(x => x.InstallmentPlanId)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["InstallmentPlanId"]));

        // For strings, NotEmpty rejects null, "" and whitespace-only values. The six Selected
        // fields start as null, so each one fails until a value is chosen.
        validator.RuleFor(x => x.SelectedPrintMethod)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["SelectedPrintMethod"]));

        validator.RuleFor(x => x.SelectedAmountAgreementType)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["SelectedAmountAgreementType"]));

        validator.RuleFor(x => x.SelectedPromissoryNoteSuffix)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["SelectedPromissoryNoteSuffix"]));

        validator.RuleFor(x => x.SelectedAcceptanceSuffix)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["SelectedAcceptanceSuffix"]));

        validator.RuleFor(x => x.SelectedCentsPayableSuffix)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["SelectedCentsPayableSuffix"]));

        validator.RuleFor(x => x.SelectedOrderOfPaymentSuffix)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["SelectedOrderOfPaymentSuffix"]));

        // IssuePlace, CourtPlace and CreditorName start as string.Empty rather than null, but
        // NotEmpty still rejects that, so these must be filled in too.
        validator.RuleFor(x => x.IssuePlace)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["IssuePlace"]));

        validator.RuleFor(x => x.CourtPlace)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CourtPlace"]));

        validator.RuleFor(x => x.CreditorName)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CreditorName"]));

        ValidatorService = new ValidatorService<CreateInstallmentPromissoryNoteParametersInput>(validator, this);
    }

    public Guid InstallmentPlanId
    {
        get => installmentPlanId;
        // Every setter passes the backing field by reference to SetProperty instead of assigning
        // it directly, so whatever the base class does on a change applies to every property here.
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
