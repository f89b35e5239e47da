/*
 * Bindable settings model for invoice options: two document-number uniqueness switches, two
 * optional case definition ids and a default price display type. Each property stores its value
 * through SetProperty, so a bound view or settings store sees every change.
 */
using System;
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Settings;

public sealed class InvoiceOptionsModel : BindableBase
{
    private Guid? invoiceCaseDefinitionId;

    private Guid? invoiceCaseDefinitionId2;

    private bool validateInvoiceDocumentNumberUniqueness;

    private bool validateInvoiceInvoiceNumberUniqueness;

    /// <summary>
    /// New options default to the VatIncluded price display type. Both uniqueness checks start off
    /// and both case definition ids start null.
    /// </summary>
    private string invoicePriceDisplayType = "VatIncluded";

    public bool Invoice_ValidateDocumentNumberUniqueness
    {
        get => validateInvoiceDocumentNumberUniqueness;
        set => SetProperty(ref validateInvoiceDocumentNumberUniqueness, value);
    }

    public bool Invoice_ValidateInvoiceNumberUniqueness
    {
        get => validateInvoiceInvoiceNumberUniqueness;
        set => SetProperty(ref validateInvoiceInvoiceNumberUniqueness, value);
    }

    public Guid? Invoice_CaseDefinitionId
    {
        get => invoiceCaseDefinitionId;
        set => SetProperty(ref invoiceCaseDefinitionId, value);
    }

    public Guid? Invoice_CaseDefinitionId2
    {
        get => invoiceCaseDefinitionId2;
        set => SetProperty(ref invoiceCaseDefinitionId2, value);
    }

    public string Invoice_DefaultPriceDisplayType
    {
        get => invoicePriceDisplayType;
        set => SetProperty(ref invoicePriceDisplayType, value);
    }
}
