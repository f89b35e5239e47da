using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;

/// <summary>电票单据号规则</summary>
public class EInvoiceDocumentNumberDefinition : ZalnoRenEntity
{

}
