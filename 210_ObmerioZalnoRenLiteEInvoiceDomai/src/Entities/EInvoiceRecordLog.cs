/*
 * Entity logging one operation on an EInvoiceRecord, with the status before and after it and that
 * operation's error and payloads.
 */
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
/// <summary>电发票单 历史操作记录表</summary>
public class EInvoiceRecordLog : ZalnoRenEntity
{
    public string? UserName { get; set; }
    /// <summary>
    /// Both links are non-nullable Guids, so each is Guid.Empty unless set.
    /// </summary>
    public Guid EInvoiceRecordId { get; set; }
    public Guid InvoiceId { get; set; }
    public string? OperationType { get; set; }
    public string? StatusBefore { get; set; }
    public string? StatusAfter { get; set; }
    /// <summary>
    /// Non-nullable, so DateTime.MinValue unless assigned.
    /// </summary>
    public DateTime CreatedAt { get; set; }
    public string? ErrorCode { get; set; }
    public string? ErrorMessage { get; set; }
    public string? RequestSummary { get; set; }
    public string? RequestXml { get; set; }
    public string? ResponseRaw { get; set; }
}
