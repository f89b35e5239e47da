/*
 * Carries the outcome of saving an invoice: id, receipt type, customer and transaction date.
 */
namespace Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Dtos;

public class RetailInvoiceSaveResult
{
    public Guid Id { get; set; }
    public string ReceiptType { get; set; }
    public Guid CustomerId { get; set; }
    public DateTime? TransactionDate { get; set; }
}
