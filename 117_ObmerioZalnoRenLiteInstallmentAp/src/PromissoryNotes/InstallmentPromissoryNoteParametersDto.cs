/*
 * Carries the same promissory note parameters as the create input, with the same backing fields,
 * defaults and SetProperty setters, plus an InternalId. It does not override InitializeAsync, so
 * it declares no validation rules of its own. The class therefore accepts an empty
 * InstallmentPlanId or null Selected strings as they are.
 */
using Obmerio.Core.Dtos;
using System;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes;

public class InstallmentPromissoryNoteParametersDto : ValidatableDto<Guid>
{
    private Guid installmentPlanId;
    /// <summary>
    /// The Selected strings have no initializer and start as null, while the guarantor, creditor
    /// and place strings below start as string.Empty. Code reading a fresh instance must allow for
    /// null only in the first group.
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
    /// IssueDate stays null until it is set, because DateTime? defaults to null.
    /// </summary>
    private DateTime? issueDate;
    private string issuePlace = string.Empty;
    private string courtPlace = string.Empty;

    /// <summary>
    /// InternalId is a plain auto-property, so unlike every other property here, its changes do not
    /// pass through SetProperty.
    /// </summary>
    public int InternalId { get; set; }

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
