using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
/// <summary>电发票单 历史操作记录表</summary>
public class EInvoiceRecordLog : ZalnoRenEntity
{

}
