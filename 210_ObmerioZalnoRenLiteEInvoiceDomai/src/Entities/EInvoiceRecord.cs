/*
 * Entity recording one electronic invoice sent through a provider. It holds the invoice and
 * customer links, the provider's identifiers, the status and when it was last checked, the error
 * details, and the request and raw response payloads.
 */
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;

/// <summary>电发票单 记录表</summary>
public class EInvoiceRecord : ZalnoRenEntity
{
    public string? UserName { get; set; }
    /// <summary>
    /// Non-nullable, so this is Guid.Empty until set.
    /// </summary>
    public Guid InvoiceId { get; set; }
    public Guid? CustomerId { get; set; }
    public string? ReceiptType { get; set; }
    public DateTime? TransactionDate { get; set; }
    public string? DocumentNumber { get; set; }
    public string? InvoiceNumber { get; set; }
    public string? Provider { get; set; }
    public string? DocumentType { get; set; }
    public string? Scenario { get; set; }
    public string? ProfileId { get; set; }
    public string? Status { get; set; }
    public int? ExternalRefId { get; set; }
    public string? Uuid { get; set; }
    public string? EnvelopeId { get; set; }
    public string? Alias { get; set; }
    public DateTime? SentAt { get; set; }
    public DateTime? LastStatusCheckAt { get; set; }
    /// <summary>
    /// EInvoiceRecordLog carries these same error and payload fields for each operation, alongside
    /// the status before and after it.
    /// </summary>
    public string? ErrorCode { get; set; }
    public string? ErrorMessage { get; set; }
    public string? RequestSummary { get; set; }
    public string? RequestXml { get; set; }
    public string? ResponseRaw { get; set; }
}
