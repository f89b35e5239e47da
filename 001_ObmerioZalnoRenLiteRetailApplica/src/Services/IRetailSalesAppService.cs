/*
 * Declares the retail sales service: saving an invoice, which returns its save result in a
 * ServiceResponse, and checking whether an installment rule matches the given products at a
 * reference date.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Dtos;

namespace Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Services;

public interface IRetailSalesAppService
{
    Task<ServiceResponse<RetailInvoiceSaveResult>> SaveInvoiceAsync(RetailInvoiceDto invoice);
    Task<ServiceResponse<bool>> HasMatchingInstallmentRuleAsync(
                                    IEnumerable<Guid?> productIds,
                                    DateTime referenceDate);
}
