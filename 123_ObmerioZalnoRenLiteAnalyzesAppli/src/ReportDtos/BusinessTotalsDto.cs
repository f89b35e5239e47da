/*
 * Turns BusinessTotals report rows into bindable DTOs that carry the raw receipt and payment type
 * codes alongside their translated display names. The names come from two static lookup tables,
 * filled from the translation source resolved through HostManager, and From reads both tables for
 * each row. Property setters go through SetProperty from the Dto base.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;
using Obmerio.Core.Dtos;
using System.Collections.Generic;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Application.Contracts.ReportDtos;
public class BusinessTotalsDto : Dto<int>
{
    /// <summary>
    /// Resolves the translation source on every access; it is read only while the static tables
    /// below are being initialized.
    /// </summary>
    private static ITranslationSource t => HostManager.GetRequiredService<ITranslationSource>();

    private string? customerName;
    private string? receiptType;
    private string? receiptTypeName;
    private string? paymentType;
    private string? paymentTypeName;
    private decimal? total;

    /// <summary>
    /// Built once, when the type is initialized, so the display names keep the translations that
    /// were available at that moment.
    /// </summary>
    private static readonly Dictionary<string, string> receiptTypes = new()
        {
            { "SalesInvoice", t["ReceiptType_SalesInvoice"] },
            { "PurchaseInvoice", t["ReceiptType_PurchaseInvoice"] },
            { "PurchaseReturnInvoice", t["ReceiptType_PurchaseReturnInvoice"] },
            { "SalesReturnInvoice", t["ReceiptType_SalesReturnInvoice"] },
            { "TemporaryPurchaseInvoice", t["ReceiptType_TemporaryPurchaseInvoice"] },
            { "TemporarySalesInvoice", t["ReceiptType_TemporarySalesInvoice"] },
        };

    private static readonly Dictionary<string, string> paymentTypes = new()
        {
            { "Cash", t["PaymentType_Cash"] },
            { "CreditCard", t["PaymentType_CreditCard"] },
            { "OnCredit", t["PaymentType_OnCredit"] },
            { "Mixed", t["PaymentType_Mixed"] },
        };

    public string? CustomerName
    {
        get => customerName;
        set => SetProperty(ref customerName, value);
    }
    public string? ReceiptType
    {
        get => receiptType;
        set => SetProperty(ref receiptType, value);
    }
    public string? ReceiptTypeName
    {
        get => receiptTypeName;
        set => SetProperty(ref receiptTypeName, value);
    }
    public string? PaymentType
    {
        get => paymentType;
        set => SetProperty(ref paymentType, value);
    }
    public string? PaymentTypeName
    {
        get => paymentTypeName;
        set => SetProperty(ref paymentTypeName, value);
    }
    public decimal? Total
    {
        get => total;
        set => SetProperty(ref total, value);
    }


    /// <summary>
    /// Returns one DTO per input row, in input order; an empty input list gives an empty result.
    /// </summary>
    public static List<BusinessTotalsDto> From(List<BusinessTotals> items)
    {
        List<BusinessTotalsDto> itemDtos = [];
        foreach (BusinessTotals item in items)
        {
            // Both codes must be keys of the tables above. An unknown code makes the indexer throw
            // KeyNotFoundException, and a null code makes it throw ArgumentNullException, so the
            // whole conversion fails; the ! only silences the nullability warning. For example,
            // PaymentType "Cash" gets the PaymentType_Cash translation.
            BusinessTotalsDto itemDto = new()
            {
                ReceiptType = item.ReceiptType,
                PaymentType = item.PaymentType,
                Total = item.Total,
                ReceiptTypeName = receiptTypes[item.ReceiptType!],
                PaymentTypeName = paymentTypes[item.PaymentType!]
            };
            itemDtos.Add(itemDto);
        }
        return itemDtos;
    }
}
