/*
 * Describes one logged operation on an e-invoice record: the record and invoice it concerns, who
 * performed it, the operation type, the status before and after, when it was created, and any
 * error, request and response text. It derives from Dto<Guid> rather than ValidatableDto<Guid>.
 * Every property except InternalId goes through SetProperty.
 */
using Obmerio.Core.Dtos;
using System;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Records;

public class EInvoiceRecordLogDto : Dto<Guid>
{
    private string userName;
    private Guid eInvoiceRecordId;
    private Guid invoiceId;
    private string operationType;
    private string statusBefore;
    private string statusAfter;
    /// <summary>
    /// CreatedAt is a non-nullable DateTime, so an entry whose time is never set reads as
    /// DateTime.MinValue rather than null.
    /// </summary>
    private DateTime createdAt;
    private string errorCode;
    private string errorMessage;
    private string requestSummary;
    private string requestXml;
    private string responseRaw;

    /// <summary>
    /// InternalId is a plain auto-property next to the Guid key from the base class, as on
    /// EInvoiceRecordDto.
    /// </summary>
    public int InternalId { get; set; }

    public string UserName
    {
        get => userName;
        set => SetProperty(ref userName, value);
    }
    public Guid EInvoiceRecordId
    {
        get => eInvoiceRecordId;
        set => SetProperty(ref eInvoiceRecordId, value);
    }
    public Guid InvoiceId
    {
        get => invoiceId;
        set => SetProperty(ref invoiceId, value);
    }
    public string OperationType
    {
        get => operationType;
        set => SetProperty(ref operationType, value);
    }
    public string StatusBefore
    {
        get => statusBefore;
        set => SetProperty(ref statusBefore, value);
    }
    public string StatusAfter
    {
        get => statusAfter;
        set => SetProperty(ref statusAfter, value);
    }
    public DateTime CreatedAt
    {
        get => createdAt;
        set => SetProperty(ref createdAt, value);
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
