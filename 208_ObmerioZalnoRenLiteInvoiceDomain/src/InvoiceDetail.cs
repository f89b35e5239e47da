using System;

namespace Obmerio.ZalnoRen.Lite.Invoice.Domain.ReportModels
{
    /// <summary>
    /// Empty subclass; its Guid key comes only from Entity&lt;Guid&gt;.
    /// </summary>
    public class InvoiceDetail : Core.Data.Entity<Guid>
    {
    }
}
