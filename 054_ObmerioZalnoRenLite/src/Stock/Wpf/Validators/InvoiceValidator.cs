/*
 * Checks invoice entry: whether the payments exactly cover the grand total, and whether a document
 * number or invoice number is free for a receipt type. The uniqueness checks are switched on by
 * boolean application settings. When a setting is missing or false, or an input is blank, the
 * number counts as unique and no lookup runs.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.Validators;

public class InvoiceValidator
{
    /// <summary>
    /// Both services are expression-bodied, so HostManager resolves them again on every access.
    /// </summary>
    private IInvoiceDataService dataService => HostManager.GetRequiredService<IInvoiceDataService>();
    private IApplicationSettings applicationSettings => HostManager.GetRequiredService<IApplicationSettings>();

    /// <summary>
    /// Returns true only when all of these hold: the total is set, at least one payment field is
    /// set, no payment is negative, and the total minus cash, card and on-credit amounts is exactly
    /// zero. Example: total 100, cash 60, card 40 and on-credit unset gives 0, so true. Cash 60
    /// alone leaves 40, so false.
    /// </summary>
    public async Task<bool> IsZeroBalanceAsync(AddOrEditInvoiceDto invoice)
    {
        if (invoice == null)
        {
            return false;
        }

        if (!invoice.GrandTotal.HasValue)
            return false;

        if (!(invoice.Cash.HasValue || invoice.CreditCard.HasValue || invoice.OnCredit.HasValue))
            return false;

        // A lifted comparison with null is false, so only set negative amounts are rejected here.
        if (invoice.Cash < 0 || invoice.CreditCard < 0 || invoice.OnCredit < 0)
            return false;

        // Unset payment fields count as zero in the difference.
        var result = invoice.GrandTotal.GetValueOrDefault() - invoice.Cash.GetValueOrDefault() - invoice.CreditCard.GetValueOrDefault() - invoice.OnCredit.GetValueOrDefault();

        if (result != 0)
            return false;

        return true;
    }

    public Task<bool> ShouldValidateInvoiceDocumentNumberUniquenessAsync()
    {
        var shouldValidate = applicationSettings?.GetPropertyValue<bool?>("ValidateInvoiceDocumentNumberUniqueness");
        // A null setting value falls back to false, which turns the check off.
        return Task.FromResult(shouldValidate ?? false);
    }

    public Task<bool> ShouldValidateInvoiceInvoiceNumberUniquenessAsync()
    {
        var shouldValidate = applicationSettings?.GetPropertyValue<bool?>("ValidateInvoiceInvoiceNumberUniqueness");
        return Task.FromResult(shouldValidate ?? false);
    }

    /// <summary>
    /// Returns true without querying when either key is blank or the setting is off. Otherwise the
    /// number is unique when the lookup yields no list or an empty one.
    /// </summary>
    public async Task<bool> IsDocumentNumberUnique(string receiptType, string documentNumber, int? invoiceId = null)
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

        var existingInvoices = await dataService.FindByAsync(receiptType, documentNumber, invoiceId);
        existingInvoices.TryGetData(out var existingInvoicesList);

        // If TryGetData leaves the list null, the number is treated as unique.
        return existingInvoicesList == null || !existingInvoicesList.Any();
    }

    /// <summary>
    /// Follows the same steps as IsDocumentNumberUnique, but uses the invoice-number setting and
    /// searches by invoice number.
    /// </summary>
    public async Task<bool> IsInvoiceNumberUnique(string receiptType, string invoiceNumber, int? invoiceId = null)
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

        var existingInvoices = await dataService.FindByInvoiceNumberAsync(receiptType, invoiceNumber, invoiceId);
        existingInvoices.TryGetData(out var existingInvoicesList);

        return existingInvoicesList == null || !existingInvoicesList.Any();
    }
}
