using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;

/// <summary>电发票单 记录表</summary>
public class EInvoiceRecord : ZalnoRenEntity
{

}
