/*
 * Turns a retail invoice DTO into an invoice record and saves it through the invoice repository,
 * then reshapes the repository's response into a smaller save result. Separately, it checks a set
 * of products against the installment rule service to see whether any product has a matching rule
 * on a given date. The mapping step fills in defaults for missing values, and for a blank user
 * name it takes the current user, resolved from the host's service provider at call time. The two
 * public operations share only the injected repository and rule service, and neither depends on
 * calls made before it.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Rules;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Services;

namespace Obmerio.ZalnoRen.Lite.Retail.Application.Services;

public class RetailSalesAppService : IRetailSalesAppService
{
    private readonly IInvoiceRepository _invoiceRepository;
    private readonly IInstallmentRuleAppService _installmentRuleAppService;

    public RetailSalesAppService(
        IInvoiceRepository invoiceRepository,
        IInstallmentRuleAppService installmentRuleAppService)
    {
        _invoiceRepository = invoiceRepository;
        _installmentRuleAppService = installmentRuleAppService;
    }

    /// <summary>
    /// Rejects a null DTO, maps it, and hands it to the repository in one awaited call, so every
    /// outcome comes back inside the returned response.
    /// </summary>
    public async Task<ServiceResponse<RetailInvoiceSaveResult>> SaveInvoiceAsync(RetailInvoiceDto invoice)
    {
        ArgumentNullException.ThrowIfNull(invoice);

        var saveResult = await _invoiceRepository.AddAsync(MapToInvoice(invoice), true);

        // Status, message, key, details and exception are copied from the repository response
        // unchanged. Data is trimmed to four identifying fields, and stays null when the
        // repository returned no entity, as on a failed save.
        return new ServiceResponse<RetailInvoiceSaveResult>
        {
            IsSuccess = saveResult.IsSuccess,
            Message = saveResult.Message,
            MessageKey = saveResult.MessageKey,
            Details = saveResult.Details,
            Exception = saveResult.Exception,
            Data = saveResult.Data == null
                ? null
                : new RetailInvoiceSaveResult
                {
                    Id = saveResult.Data.Id,
                    ReceiptType = saveResult.Data.ReceiptType,
                    CustomerId = saveResult.Data.CustomerId,
                    TransactionDate = saveResult.Data.TransactionDate
                }
        };
    }

    /// <summary>
    /// Queries products one at a time in enumeration order and stops at the first match. For ids A,
    /// B, C where A fails and B has two rules, it makes two calls, returns true and never queries
    /// C. Null ids are passed through as given.
    /// </summary>
    public async Task<ServiceResponse<bool>> HasMatchingInstallmentRuleAsync(
        IEnumerable<Guid?> productIds,
        DateTime referenceDate)
    {
        ArgumentNullException.ThrowIfNull(productIds);

        foreach (var productId in productIds)
        {
            var matchingRulesResult = await _installmentRuleAppService.GetMatchingRulesAsync(
                productId,
                null,
                null,
                referenceDate);

            // A failed lookup counts as no match, not as an error, so the loop goes on. A null or
            // empty rule list also counts as no match.
            if (matchingRulesResult.IsSuccess && matchingRulesResult.Data?.Count > 0)
            {
                return new ServiceResponse<bool>
                {
                    IsSuccess = true,
                    Data = true
                };
            }
        }

        // Also reached when productIds is empty, so the answer is a successful false rather than a
        // failure.
        return new ServiceResponse<bool>
        {
            IsSuccess = true,
            Data = false
        };
    }

    private static Invoice.Domain.ReportModels.Invoice MapToInvoice(RetailInvoiceDto retailInvoice)
    {
        // Resolved on every mapping, even when the DTO already carries a user name.
        var currentUser = HostManager.GetRequiredService<ICurrentUser>();

        // A missing transaction date falls back to the local DateTime.Now, a missing receipt type
        // to "SalesInvoice", and a missing customer to Guid.Empty. A blank or whitespace user name
        // becomes the current user's name. Each sale line is copied field by field into an
        // InvoiceDetail, and a null SaleLines makes Select throw.
        return new Invoice.Domain.ReportModels.Invoice
        {
            TransactionDate = retailInvoice.TransactionDate ?? DateTime.Now,
            ReceiptType = retailInvoice.ReceiptType ?? "SalesInvoice",
            UserName = string.IsNullOrWhiteSpace(retailInvoice.UserName) ? currentUser.UserName : retailInvoice.UserName,
            CustomerId = retailInvoice.CustomerId ?? Guid.Empty,
            PaymentType = retailInvoice.PaymentType,
            PriceDisplayType = retailInvoice.PriceDisplayType,
            Total = retailInvoice.Total,
            Discount = retailInvoice.Discount,
            GrandTotal = retailInvoice.GrandTotal,
            DocumentNumber = retailInvoice.DocumentNumber,
            InvoiceNumber = retailInvoice.InvoiceNumber,
            Remark = retailInvoice.Remark,
            CaseDefinitionId = retailInvoice.CaseDefinitionId,
            SellerName = retailInvoice.SellerName,
            RowDiscount = retailInvoice.RowDiscount,
            Cash = retailInvoice.Cash,
            CreditCard = retailInvoice.CreditCard,
            OnCredit = retailInvoice.OnCredit,
            CaseDefinitionId2 = retailInvoice.CaseDefinitionId2,
            MaturityDate = retailInvoice.MaturityDate,
            ShipmentDate = retailInvoice.ShipmentDate,
            ShipmentStatus = retailInvoice.ShipmentStatus,
            ShipmentRemark = retailInvoice.ShipmentRemark,
            InvoiceDetails = retailInvoice.SaleLines.Select(line => new InvoiceDetail
            {
                ProductId = line.ProductId,
                UnitType = line.UnitType,
                UnitPrice = line.UnitPrice,
                Quantity = line.Quantity,
                Vat = line.Vat,
                VatAmount = line.VatAmount,
                VatBase = line.VatBase,
                Discount = line.Discount,
                DiscountAmount = line.DiscountAmount,
                SubTotal = line.SubTotal,
                Total = line.Total,
                Remark = line.Remark
            }).ToList()
        };
    }
}
