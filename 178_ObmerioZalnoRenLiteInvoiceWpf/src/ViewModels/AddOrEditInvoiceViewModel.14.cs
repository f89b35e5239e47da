/*
 * Validates an invoice as its save step. It first awaits the campaign gift-product step, then runs
 * a fixed sequence of checks against Model. At the first check that fails it throws a
 * ValidationException carrying a localized message, so later checks never run.
 */
using FluentValidation;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public partial class AddOrEditInvoiceViewModel : AddOrEditViewModel<Guid, AddOrEditInvoiceDto, AddOrEditInvoiceDto, ListOfInvoiceDto, IInvoiceAppService>
{
    public async override Task ProcessSaveAsync()
    {
        await EnsureCampaignGiftProductsAsync();

        // Each uniqueness check runs only when its setting query returns true; the current
        // Model.Id is passed along with the receipt type and number.
        if (await invoiceValidator.ShouldValidateInvoiceDocumentNumberUniquenessAsync() &&
            !await invoiceValidator.IsDocumentNumberUnique(Model.ReceiptType, Model.DocumentNumber, Model.Id))
        {
            throw new ValidationException(L["DocumentNumberMustBeUniqueForType" ]);
        }

        if (await invoiceValidator.ShouldValidateInvoiceInvoiceNumberUniquenessAsync() &&
            !await invoiceValidator.IsInvoiceNumberUnique(Model.ReceiptType, Model.InvoiceNumber, Model.Id))
        {
            throw new ValidationException(L["InvoiceNumberMustBeUniqueForType" ]);
        }

        // The error is raised only when both case ids are set and equal; if either is null, the
        // check is skipped.
        if (Model.CaseDefinitionId.HasValue && Model.CaseDefinitionId2.HasValue &&
            Model.CaseDefinitionId == Model.CaseDefinitionId2)
        {
            throw new ValidationException(L["CashAndCreditCardCaseCannotBeSame" ]);
        }

        // A null or empty detail list fails here, and so does a GrandTotal that is null (treated
        // as 0), zero or negative.
        if (Model.InvoiceDetails == null || !Model.InvoiceDetails.Any() ||
            (Model.GrandTotal ?? 0) <= 0)
        {
            throw new ValidationException(L["Invoice_TotalCannotBeZero" ]);
        }

        // Only lines with a ProductId whose IsComplimentary equals false are grouped. For example,
        // two paid lines for one product fail, while one paid line plus one complimentary line for
        // it pass.
        var duplicatedProductIds = Model.InvoiceDetails
            .Where(w => w.ProductId.HasValue && w.IsComplimentary == false)
            .GroupBy(w => w.ProductId!.Value)
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .ToList();

        if (duplicatedProductIds.Count != 0)
        {
            throw new ValidationException(L["Invoice_DetailProductAlreadyAdded"]);
        }
    }
}
