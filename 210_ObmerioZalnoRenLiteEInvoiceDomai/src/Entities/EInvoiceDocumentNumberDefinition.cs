/*
 * Entity holding a document-number rule: a prefix, counter and year for a document type,
 * optionally tied to a user name.
 */
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;

/// <summary>电票单据号规则</summary>
public class EInvoiceDocumentNumberDefinition : ZalnoRenEntity
{
    public string? UserName { get; set; }
    /// <summary>
    /// default! only silences the nullable warning, so this is still null until assigned.
    /// </summary>
    public string DocumentType { get; set; } = default!;
    public string Prefix { get; set; } = default!;
    public int Counter { get; set; }
    public int Year { get; set; }
    public DateTime? LastDocumentDate { get; set; }
}
