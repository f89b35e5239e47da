/*
 * Converts CustomerTotals report rows into DTOs with the customer name, receipt and payment codes,
 * their translated names and the total. Payment names come from a static table built once. Receipt
 * names come from invoiceTypes, which is rebuilt from the translation source on every access and
 * uses InvoiceType_ translation keys. From combines both lookups for each row.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;
using Obmerio.Core.Dtos;
using System.Collections.Generic;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Application.Contracts.ReportDtos;
public class CustomerTotalsDto : Dto<int>
{
    private static ITranslationSource t => HostManager.GetRequiredService<ITranslationSource>();

    private string? customerName;
    private string? receiptType;
    private string? receiptTypeName;
    private string? paymentType;
    private string? paymentTypeName;
    private decimal? total;

    /// <summary>
    /// Filled once, at type initialization, from the translation source.
    /// </summary>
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
    /// Expression-bodied, so each read creates a new dictionary and performs six translation
    /// lookups. From reads it once per row, so a 50-row list builds it 50 times; the names
    /// therefore follow the current translations.
    /// </summary>
    static Dictionary<string, string> invoiceTypes => new()
        {
            { "SalesInvoice", t["InvoiceType_SalesInvoice"] },
            { "PurchaseInvoice", t["InvoiceType_PurchaseInvoice"] },
            { "PurchaseReturnInvoice", t["InvoiceType_PurchaseReturnInvoice"] },
            { "SalesReturnInvoice", t["InvoiceType_SalesReturnInvoice"] },
            { "TemporaryPurchaseInvoice", t["InvoiceType_TemporaryPurchaseInvoice"] },
            { "TemporarySalesInvoice", t["InvoiceType_TemporarySalesInvoice"] },
        };

    /// <summary>
    /// Returns one DTO per row, in input order, and an empty input gives an empty list. ReceiptType
    /// must be one of the six invoice codes and PaymentType one of the four payment codes.
    /// Otherwise the indexer throws (KeyNotFoundException, or ArgumentNullException for null) and
    /// the whole call fails.
    /// </summary>
    public static List<CustomerTotalsDto> From(List<CustomerTotals> items)
    {
        List<CustomerTotalsDto> itemDtos = [];
        foreach (CustomerTotals item in items)
        {
            CustomerTotalsDto itemDto = new()
            {
                CustomerName = item.CustomerName,
                ReceiptType = item.ReceiptType,
                PaymentType = item.PaymentType,
                Total = item.Total,
                ReceiptTypeName = invoiceTypes[item.ReceiptType!],
                PaymentTypeName = paymentTypes[item.PaymentType!]
            };
            itemDtos.Add(itemDto);
        }
        return itemDtos;
    }
}
