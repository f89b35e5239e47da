/*
 * Validates invoice input for the WPF layer. One check confirms that cash, card and on-credit
 * amounts settle the grand total exactly. Two others ask the invoice application service whether a
 * document number or invoice number already exists for a receipt type. Each uniqueness check
 * reports unique when either text is blank, when its application setting is off, or when the
 * lookup returns no items. Both services are fetched from HostManager each time their property is
 * read.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.Validators;

public class InvoiceValidator
{
    /// <summary>
    /// Resolved again on every access rather than stored in a field.
    /// </summary>
    private IInvoiceAppService dataService
    {
        get
        {
            return HostManager.GetRequiredService<IInvoiceAppService>();
        }
    }
    private IApplicationSettings applicationSettings
    {
        get
        {
            return HostManager.GetRequiredService<IApplicationSettings>();
        }
    }
    
    public async Task<bool> IsZeroBalanceAsync(AddOrEditInvoiceDto invoice)
    {
        if (invoice is null)
        {
            return false;
        }

        if (invoice.GrandTotal == null)
        {
            return false;
        }

        if (invoice.Cash == null && invoice.CreditCard == null && invoice.OnCredit == null)
        {
            return false;
        }

        // A comparison with a null operand is false, so a missing amount passes this check and
        // counts as zero below.
        if ((invoice.Cash < 0) || (invoice.CreditCard < 0) || (invoice.OnCredit < 0))
        {
            return false;
        }

        // Example: GrandTotal 100, Cash 60, CreditCard 40 and OnCredit null give 100 - 60 - 40 - 0
        // = 0, so the invoice balances.
        var balance = invoice.GrandTotal.GetValueOrDefault() - invoice.Cash.GetValueOrDefault() - invoice.CreditCard.GetValueOrDefault() - invoice.OnCredit.GetValueOrDefault();
        return balance == 0;
    }

    public Task<bool> ShouldValidateInvoiceDocumentNumberUniquenessAsync()
    {
        // A null setting value yields false, so the uniqueness check stays disabled.
        var InvoiceDocumentNumberValidate = applicationSettings?.GetPropertyValue<bool?>("Invoice_ValidateDocumentNumberUniqueness");
        return Task.FromResult(InvoiceDocumentNumberValidate.GetValueOrDefault());
    }

    public Task<bool> ShouldValidateInvoiceInvoiceNumberUniquenessAsync()
    {
        var InvoiceInvoiceNumberValidate = applicationSettings?.GetPropertyValue<bool?>("Invoice_ValidateInvoiceNumberUniqueness");
        return Task.FromResult(InvoiceInvoiceNumberValidate.GetValueOrDefault());
    }

    public async Task<bool> IsDocumentNumberUnique(string receiptType, string documentNumber, Guid? invoiceId = null)
    {
        if (string.IsNullOrWhiteSpace(receiptType) || string.IsNullOrWhiteSpace(documentNumber))
        {
            return true;
        }

        var shouldValidate = await ShouldValidateInvoiceDocumentNumberUniquenessAsync();
        if (!shouldValidate)
        {
            return true;
        }

        var existResult = await dataService.FindByAsync(receiptType, documentNumber, invoiceId);
        // The return value of TryGetData is ignored, so a null list and an empty list both count
        // as unique.
        existResult.TryGetData(out List<ListOfInvoiceDto>? existItems);
        return existItems == null || !existItems.Any();
    }


   public async Task<bool> IsInvoiceNumberUnique(string receiptType, string invoiceNumber, Guid? invoiceId = null)
    {
        if (string.IsNullOrWhiteSpace(receiptType) || string.IsNullOrWhiteSpace(invoiceNumber))
        {
            return true;
        }

        var shouldValidate = await ShouldValidateInvoiceInvoiceNumberUniquenessAsync();
        if (!shouldValidate)
        {
            return true;
        }

        var existResult = await dataService.FindByInvoiceNumberAsync(receiptType, invoiceNumber, invoiceId);
        existResult.TryGetData(out List<ListOfInvoiceDto>? existItems);
        return existItems == null || !existItems.Any();
    }
}
