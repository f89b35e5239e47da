/*
 * Carries the editable state of an e-invoice record, including its request XML, and validates it
 * once InitializeAsync has run. After the base initialization, an inline validator requires
 * DocumentType, Scenario, ProfileId and Uuid. It then applies a NotEmpty rule and seven predicate
 * checks from EInvoiceRecordRequestXmlValidation to RequestXml. The validator and this instance
 * are passed to a ValidatorService. Each property stores its value through SetProperty without
 * trimming, so unlike the document number definition inputs, surrounding whitespace is kept as
 * given.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Records;

public class UpdateEInvoiceRecordInput : ValidatableDto<Guid>
{
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validator = new InlineValidator<UpdateEInvoiceRecordInput>();
        // These four fields are checked with NotEmpty, so null, empty and whitespace-only strings
        // each fail, and no length limits apply.
        validator.RuleFor(x => x.DocumentType)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentType"]));
        validator.RuleFor(x => x.Scenario)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Scenario"]));
        validator.RuleFor(x => x.ProfileId)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProfileId"]));
        validator.RuleFor(x => x.Uuid)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Uuid"]));
        // Each RequestXml check is a separate RuleFor, so FluentValidation evaluates all of them.
        // An empty RequestXml fails this rule and is still passed to every Must predicate below,
        // which can add further messages.
        validator.RuleFor(x => x.RequestXml)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["EInvoiceRequestXml"]));
        // This message is a fixed literal rather than an L lookup, so it is not localized like the
        // others.
        validator.RuleFor(x => x.RequestXml)
            .Must(EInvoiceRecordRequestXmlValidation.HasValidRequestXml)
            .WithMessage("UBL içeriği okunamadı.");
        validator.RuleFor(x => x.RequestXml)
            .Must(EInvoiceRecordRequestXmlValidation.HasInvoiceTypeCode)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["InvoiceTypeCode"]));
        validator.RuleFor(x => x.RequestXml)
            .Must(EInvoiceRecordRequestXmlValidation.HasIssueDate)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["IssueDate"]));
        validator.RuleFor(x => x.RequestXml)
            .Must(EInvoiceRecordRequestXmlValidation.HasCustomerTaxNumber)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TaxNumber"]));
        validator.RuleFor(x => x.RequestXml)
            .Must(EInvoiceRecordRequestXmlValidation.HasCustomerName)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerName"]));
        validator.RuleFor(x => x.RequestXml)
            .Must(EInvoiceRecordRequestXmlValidation.HasInvoiceLines)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["LineCountNumeric"]));
        // This message key is used directly from L with no string.Format arguments.
        validator.RuleFor(x => x.RequestXml)
            .Must(EInvoiceRecordRequestXmlValidation.HasRequiredVatInfoForInvoiceLines)
            .WithMessage(L["EInvoice_InvoiceLinesVatInfoRequiredWhenNotExempt"]);

        ValidatorService = new ValidatorService<UpdateEInvoiceRecordInput>(validator, this);
    }

    /// <summary>
    /// InternalId, InvoiceId and the other properties not named in InitializeAsync have no
    /// validation rules and are accepted as set.
    /// </summary>
    public int InternalId
    {
        get => internalId;
        set => SetProperty(ref internalId, value);
    }
    private int internalId;

    public Guid InvoiceId
    {
        get => invoiceId;
        set => SetProperty(ref invoiceId, value);
    }
    private Guid invoiceId;

    /// <summary>
    /// CustomerId is nullable, so a record can carry no customer reference and still pass
    /// validation.
    /// </summary>
    public Guid? CustomerId
    {
        get => customerId;
        set => SetProperty(ref customerId, value);
    }
    private Guid? customerId;

    public string ReceiptType
    {
        get => receiptType;
        set => SetProperty(ref receiptType, value);
    }
    private string receiptType;

    /// <summary>
    /// TransactionDate is nullable and has no rule, so a missing date does not block validation.
    /// </summary>
    public DateTime? TransactionDate
    {
        get => transactionDate;
        set => SetProperty(ref transactionDate, value);
    }
    private DateTime? transactionDate;

    public string DocumentNumber
    {
        get => documentNumber;
        set => SetProperty(ref documentNumber, value);
    }
    private string documentNumber;

    public string InvoiceNumber
    {
        get => invoiceNumber;
        set => SetProperty(ref invoiceNumber, value);
    }
    private string invoiceNumber;

    public string Provider
    {
        get => provider;
        set => SetProperty(ref provider, value);
    }
    private string provider;

    public string DocumentType
    {
        get => documentType;
        set => SetProperty(ref documentType, value);
    }
    private string documentType;

    public string Scenario
    {
        get => scenario;
        set => SetProperty(ref scenario, value);
    }
    private string scenario;

    public string ProfileId
    {
        get => profileId;
        set => SetProperty(ref profileId, value);
    }
    private string profileId;

    public string Status
    {
        get => status;
        set => SetProperty(ref status, value);
    }
    private string status;

    /// <summary>
    /// ExternalRefId, SentAt and LastStatusCheckAt are nullable and unvalidated, so null is
    /// accepted for each.
    /// </summary>
    public int? ExternalRefId
    {
        get => externalRefId;
        set => SetProperty(ref externalRefId, value);
    }
    private int? externalRefId;

    public string Uuid
    {
        get => uuid;
        set => SetProperty(ref uuid, value);
    }
    private string uuid;

    public string EnvelopeId
    {
        get => envelopeId;
        set => SetProperty(ref envelopeId, value);
    }
    private string envelopeId;

    public string Alias
    {
        get => alias;
        set => SetProperty(ref alias, value);
    }
    private string alias;

    public DateTime? SentAt
    {
        get => sentAt;
        set => SetProperty(ref sentAt, value);
    }
    private DateTime? sentAt;

    public DateTime? LastStatusCheckAt
    {
        get => lastStatusCheckAt;
        set => SetProperty(ref lastStatusCheckAt, value);
    }
    private DateTime? lastStatusCheckAt;

    /// <summary>
    /// ErrorCode and ErrorMessage are plain strings with no rules, so any value, including null, is
    /// stored as given.
    /// </summary>
    public string ErrorCode
    {
        get => errorCode;
        set => SetProperty(ref errorCode, value);
    }
    private string errorCode;

    public string ErrorMessage
    {
        get => errorMessage;
        set => SetProperty(ref errorMessage, value);
    }
    private string errorMessage;

    public string RequestSummary
    {
        get => requestSummary;
        set => SetProperty(ref requestSummary, value);
    }
    private string requestSummary;

    /// <summary>
    /// RequestXml is the only property with more than one rule, and every one of those checks reads
    /// it through this getter.
    /// </summary>
    public string RequestXml
    {
        get => requestXml;
        set => SetProperty(ref requestXml, value);
    }
    private string requestXml;

    /// <summary>
    /// ResponseRaw is stored as given with no validation.
    /// </summary>
    public string ResponseRaw
    {
        get => responseRaw;
        set => SetProperty(ref responseRaw, value);
    }
    private string responseRaw;
}
