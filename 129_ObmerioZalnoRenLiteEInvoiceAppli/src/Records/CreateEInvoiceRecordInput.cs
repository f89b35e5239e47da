/*
 * Defines the input for creating an e-invoice record and attaches validation to it. Each property
 * stores its value through SetProperty on a private backing field. InitializeAsync builds a
 * FluentValidation InlineValidator that checks five text properties for emptiness and runs the
 * request XML through the static checks in EInvoiceRecordRequestXmlValidation. The finished
 * validator goes to a ValidatorService together with this instance, so the rules exist only after
 * InitializeAsync has run.
 */
using FluentValidation;
using System;
using System.Threading.Tasks;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Records;

public class CreateEInvoiceRecordInput : ValidatableDto<Guid>
{
    /// <summary>
    /// ExternalRefId is a Guid? here but an int? on EInvoiceRecordDto, so copying it between the
    /// two types needs a conversion rather than a plain assignment.
    /// </summary>
    private Guid invoiceId;
    private Guid? customerId;
    private string receiptType;
    private DateTime? transactionDate;
    private string documentNumber;
    private string invoiceNumber;
    private string provider;
    private string documentType;
    private string scenario;
    private string profileId;
    private string status;
    private Guid? externalRefId;
    private string uuid;
    private string envelopeId;
    private string @alias;
    private DateTime? sentAt;
    private DateTime? lastStatusCheckAt;
    private string errorCode;
    private string errorMessage;
    private string requestSummary;
    private string requestXml;
    private string responseRaw;

    /// <summary>
    /// Awaits the base initialization before registering rules, then assigns a new ValidatorService
    /// built from the fresh validator, so a second call replaces the rules instead of adding to
    /// them. Only DocumentType, Scenario, ProfileId, Uuid and RequestXml are checked; the other
    /// properties, InvoiceId included, accept any value.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validator = new InlineValidator<CreateEInvoiceRecordInput>();
        validator
            .RuleFor(x => x.DocumentType)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentType"]));
        validator
            .RuleFor(x => x.Scenario)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Scenario"]));
        validator
            .RuleFor(x => x.ProfileId)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProfileId"]));
        validator
            .RuleFor(x => x.Uuid)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Uuid"]));
        // RequestXml carries eight separate rules, and each one is evaluated, so one bad value
        // reports several failures at once: an empty string fails NotEmpty and six of the Must
        // checks, while the VAT check passes because it returns true when the XML cannot be
        // parsed.
        validator
            .RuleFor(x => x.RequestXml)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["EInvoiceRequestXml"]));
        // Each Must predicate parses the XML string again, so a single validation pass parses the
        // same document seven times.
        validator
            .RuleFor(x => x.RequestXml)
            .Must(EInvoiceRecordRequestXmlValidation.HasValidRequestXml)
            .WithMessage("UBL içeriği okunamadı.");
        validator
            .RuleFor(x => x.RequestXml)
            .Must(EInvoiceRecordRequestXmlValidation.HasInvoiceTypeCode)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["InvoiceTypeCode"]));
        validator
            .RuleFor(x => x.RequestXml)
            .Must(EInvoiceRecordRequestXmlValidation.HasIssueDate)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["IssueDate"]));
        validator
            .RuleFor(x => x.RequestXml)
            .Must(EInvoiceRecordRequestXmlValidation.HasCustomerTaxNumber)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TaxNumber"]));
        validator
            .RuleFor(x => x.RequestXml)
            .Must(EInvoiceRecordRequestXmlValidation.HasCustomerName)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerName"]));
        // Fails when the root has no direct InvoiceLine child, for example when every line element
        // is nested one level deeper.
        validator
            .RuleFor(x => x.RequestXml)
            .Must(EInvoiceRecordRequestXmlValidation.HasInvoiceLines)
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["LineCountNumeric"]));
        // Fails only when some invoice line lacks a TaxSubtotal with parseable TaxableAmount and
        // TaxAmount and a Percent above zero; an invoice typed ISTISNA and XML with no lines both
        // pass this rule.
        validator
            .RuleFor(x => x.RequestXml)
            .Must(EInvoiceRecordRequestXmlValidation.HasRequiredVatInfoForInvoiceLines)
            .WithMessage(L["EInvoice_InvoiceLinesVatInfoRequiredWhenNotExempt"]);

        ValidatorService = new ValidatorService<CreateEInvoiceRecordInput>(validator, this);
    }

    public Guid InvoiceId
    {
        get => invoiceId;
        set => SetProperty(ref invoiceId, value);
    }
    public Guid? CustomerId
    {
        get => customerId;
        set => SetProperty(ref customerId, value);
    }
    public string ReceiptType
    {
        get => receiptType;
        set => SetProperty(ref receiptType, value);
    }
    public DateTime? TransactionDate
    {
        get => transactionDate;
        set => SetProperty(ref transactionDate, value);
    }
    public string DocumentNumber
    {
        get => documentNumber;
        set => SetProperty(ref documentNumber, value);
    }
    public string InvoiceNumber
    {
        get => invoiceNumber;
        set => SetProperty(ref invoiceNumber, value);
    }
    public string Provider
    {
        get => provider;
        set => SetProperty(ref provider, value);
    }
    public string DocumentType
    {
        get => documentType;
        set => SetProperty(ref documentType, value);
    }
    public string Scenario
    {
        get => scenario;
        set => SetProperty(ref scenario, value);
    }
    public string ProfileId
    {
        get => profileId;
        set => SetProperty(ref profileId, value);
    }
    public string Status
    {
        get => status;
        set => SetProperty(ref status, value);
    }
    public Guid? ExternalRefId
    {
        get => externalRefId;
        set => SetProperty(ref externalRefId, value);
    }
    public string Uuid
    {
        get => uuid;
        set => SetProperty(ref uuid, value);
    }
    public string EnvelopeId
    {
        get => envelopeId;
        set => SetProperty(ref envelopeId, value);
    }
    public string Alias
    {
        get => @alias;
        set => SetProperty(ref @alias, value);
    }
    public DateTime? SentAt
    {
        get => sentAt;
        set => SetProperty(ref sentAt, value);
    }
    public DateTime? LastStatusCheckAt
    {
        get => lastStatusCheckAt;
        set => SetProperty(ref lastStatusCheckAt, value);
    }
    public string ErrorCode
    {
        get => errorCode;
        set => SetProperty(ref errorCode, value);
    }
    public string ErrorMessage
    {
        get => errorMessage;
        set => SetProperty(ref errorMessage, value);
    }
    public string RequestSummary
    {
        get => requestSummary;
        set => SetProperty(ref requestSummary, value);
    }
    public string RequestXml
    {
        get => requestXml;
        set => SetProperty(ref requestXml, value);
    }
    public string ResponseRaw
    {
        get => responseRaw;
        set => SetProperty(ref responseRaw, value);
    }
}
