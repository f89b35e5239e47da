/*
 * Holds an e-invoice record's fields: invoice and customer identifiers, document classification,
 * status, provider references, timestamps, error details and the request and response text. Each
 * field is stored through SetProperty on a private backing field. Unlike
 * CreateEInvoiceRecordInput, it registers no validation rules of its own even though it derives
 * from ValidatableDto<Guid>, and it adds an InternalId.
 */
using System;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Records;

/// <summary>
/// No code in this class calls InitializeAsync or sets ValidatorService, so any validation it has
/// comes from ValidatableDto&lt;Guid&gt; alone.
/// </summary>
public class EInvoiceRecordDto : ValidatableDto<Guid>
{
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
    /// <summary>
    /// externalRefId is an int? here while the create input uses Guid?, so a value cannot move
    /// between the two types by plain assignment.
    /// </summary>
    private int? externalRefId;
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
    /// InternalId is an auto-property that bypasses SetProperty, so whatever SetProperty does for
    /// the other properties does not happen when it changes; it sits beside the Guid key from the
    /// base class.
    /// </summary>
    public int InternalId { get; set; }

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
    public int? ExternalRefId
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
    /// <summary>
    /// RequestXml is not checked here the way CreateEInvoiceRecordInput checks it, so this class
    /// will carry XML that would fail those rules.
    /// </summary>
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
