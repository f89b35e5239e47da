namespace Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;

public partial class AddOrEditInvoiceDto
{
    /// <summary>
    /// Set by the invoice screen once an instalment plan has been saved for this invoice.
    /// </summary>
    public bool TakeInstallment { get; set; }
}
