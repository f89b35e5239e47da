/*
 * Bindable model of default values used when creating and printing invoices and retail receipts.
 * It covers the receipt, payment and shipment types, the document and printer names, the cash and
 * credit card case definitions, the copy counts and one confirmation switch. Every property stores
 * its value through SetProperty, so bound views are notified of changes. Nothing here checks the
 * values, so the string codes and copy counts are stored exactly as given.
 */
using System;
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Settings;

public sealed class InvoiceSettingsModel : BindableBase
{
    /// <summary>
    /// New settings start as a sales invoice paid in cash with status shipped. The document and
    /// printer names and both case definition ids start null.
    /// </summary>
    private string defaultReceiptType = "SalesInvoice";

    private string defaultPaymentType = "Cash";

    private string defaultShipmentStatus = "Shipped";

    private string defaultInvoiceDocumentName;

    private string defaultInvoicePrinterName;

    private string defaultRetailReceiptDocumentName;

    private string defaultRetailReceiptPrinterName;

    private Guid? defaultCashCaseDefinitionId;

    private Guid? defaultCreditCardCaseDefinitionId;

    /// <summary>
    /// Invoices and retail receipts each print one copy by default.
    /// </summary>
    private int numberOfInvoiceCopiesToPrint = 1;

    private int numberOfRetailReceiptCopiesToPrint = 1;

    /// <summary>
    /// The confirmation for linked transactions is enabled by default.
    /// </summary>
    private bool confirmOpenInvoiceOnLinkedTransactions = true;

    public string DefaultReceiptType
    {
        get => defaultReceiptType;
        set => SetProperty(ref defaultReceiptType, value);
    }

    public string DefaultPaymentType
    {
        get => defaultPaymentType;
        set => SetProperty(ref defaultPaymentType, value);
    }

    public string DefaultShipmentStatus
    {
        get => defaultShipmentStatus;
        set => SetProperty(ref defaultShipmentStatus, value);
    }

    public string DefaultInvoiceDocumentName
    {
        get => defaultInvoiceDocumentName;
        set => SetProperty(ref defaultInvoiceDocumentName, value);
    }

    public string DefaultInvoicePrinterName
    {
        get => defaultInvoicePrinterName;
        set => SetProperty(ref defaultInvoicePrinterName, value);
    }

    public string DefaultRetailReceiptDocumentName
    {
        get => defaultRetailReceiptDocumentName;
        set => SetProperty(ref defaultRetailReceiptDocumentName, value);
    }

    public string DefaultRetailReceiptPrinterName
    {
        get => defaultRetailReceiptPrinterName;
        set => SetProperty(ref defaultRetailReceiptPrinterName, value);
    }

    public Guid? DefaultCashCaseDefinitionId
    {
        get => defaultCashCaseDefinitionId;
        set => SetProperty(ref defaultCashCaseDefinitionId, value);
    }

    public Guid? DefaultCreditCardCaseDefinitionId
    {
        get => defaultCreditCardCaseDefinitionId;
        set => SetProperty(ref defaultCreditCardCaseDefinitionId, value);
    }

    public int NumberOfInvoiceCopiesToPrint
    {
        get => numberOfInvoiceCopiesToPrint;
        set => SetProperty(ref numberOfInvoiceCopiesToPrint, value);
    }

    public int NumberOfRetailReceiptCopiesToPrint
    {
        get => numberOfRetailReceiptCopiesToPrint;
        set => SetProperty(ref numberOfRetailReceiptCopiesToPrint, value);
    }

    public bool ConfirmOpenInvoiceOnLinkedTransactions
    {
        get => confirmOpenInvoiceOnLinkedTransactions;
        set => SetProperty(ref confirmOpenInvoiceOnLinkedTransactions, value);
    }
}
