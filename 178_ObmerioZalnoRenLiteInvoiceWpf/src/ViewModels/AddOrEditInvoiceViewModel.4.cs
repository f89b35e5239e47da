/*
 * Validates an invoice before it is persisted, drives the print menus and barcode scanning, and
 * sets up defaults when an invoice is created or copied. ValidateBeforePersistAsync first handles
 * campaign gift products and then runs its checks in a fixed order, throwing a FluentValidation
 * exception at the first failure. A scanned barcode is resolved through cached product
 * dictionaries and either raises an existing row's quantity or appends a fully wired detail row.
 * OnCreateViewModel fills dates, payments and case definitions from user and application settings,
 * then calls SetEvents to rebind the model's event handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Invoice.Wpf.Validators;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using ProductDto = Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products.ProductDto;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public partial class AddOrEditInvoiceViewModel
    : AddOrEditViewModel<Guid, AddOrEditInvoiceDto, AddOrEditInvoiceDto, ListOfInvoiceDto, IInvoiceAppService>
{
    /// <summary>
    /// Gift products are ensured before any check, so the checks below see the details as they
    /// stand after that step; each failed rule throws and skips the rest.
    /// </summary>
    private async Task ValidateBeforePersistAsync()
    {
        await EnsureCampaignGiftProductsAsync();

        // Validate uniqueness: DocumentNumber + Receipt Type
        if (await invoiceValidator.ShouldValidateInvoiceDocumentNumberUniquenessAsync())
        {
            var isDocNumberUnique = await invoiceValidator.IsDocumentNumberUnique(
                Model.ReceiptType,
                Model.DocumentNumber,
                Model.Id);
            // Runs only when the validator says document-number uniqueness is enabled; a clash
            // within the same receipt type stops the save.
            if (!isDocNumberUnique)
                throw new FluentValidation.ValidationException(L["DocumentNumberMustBeUniqueForType"]);
        }

        // Validate uniqueness: InvoiceNumber + Receipt Type
        if (await invoiceValidator.ShouldValidateInvoiceInvoiceNumberUniquenessAsync())
        {
            var isInvNumberUnique = await invoiceValidator.IsInvoiceNumberUnique(
                Model.ReceiptType,
                Model.InvoiceNumber,
                Model.Id);
            if (!isInvNumberUnique)
                throw new FluentValidation.ValidationException(L["InvoiceNumberMustBeUniqueForType"]);
        }

        // Fires only when both case definitions are set and equal; if either is null the check is
        // skipped.
        if (Model.CaseDefinitionId != null && Model.CaseDefinitionId2 != null &&
            Model.CaseDefinitionId == Model.CaseDefinitionId2)
            throw new FluentValidation.ValidationException(L["CashAndCreditCardCaseCannotBeSame"]);

        // Null or empty details fail, and so does a GrandTotal that is null (treated as 0), zero
        // or negative.
        if (Model.InvoiceDetails == null || !Model.InvoiceDetails.Any() || (Model.GrandTotal ?? 0) <= 0)
        {
            throw new FluentValidation.ValidationException(L["Invoice_TotalCannotBeZero"]);
        }

        // Rows without a product and rows whose IsComplimentary is not false are left out, so one
        // product may appear once as paid and again as complimentary. Example: two paid rows of
        // product A group to a count of 2, A is listed and the save throws.
        var duplicateProductIds = Model.InvoiceDetails
            .Where(w => w.ProductId.HasValue && w.IsComplimentary == false)
            .GroupBy(w => w.ProductId!.Value)
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .ToList();

        if (duplicateProductIds.Count != 0)
        {
            throw new FluentValidation.ValidationException(L["Invoice_DetailProductAlreadyAdded"]);
        }
    }

    /// <summary>
    /// Printing needs a customer, at least one detail row and no pending edits per IsDirty; the
    /// invoiceType argument is not consulted.
    /// </summary>
    private bool CanPrintInvoiceCommand(string invoiceType)
    {
        return Model.Customer != null &&
               Model.InvoiceDetails != null &&
               Model.InvoiceDetails.Any() == true &&
               !Model.IsDirty;
    }

    public ObservableCollection<SimpleMenuItem> ProductBarcodeReportDocumentMenuItems { get; private set; }
    public SimpleMenuItem SelectedProductBarcodeReportDocument
    {
        get => selectedProductBarcodeReportDocument;
        set
        {
            SetProperty(ref selectedProductBarcodeReportDocument, value);
            OnPropertyChanged(nameof(SelectedProductBarcodeReportDocument));
            // Picking a menu item prints at once, but only after initialization, so selections
            // made during setup trigger nothing.
            if (IsInitialized)
            {
                // The key goes through CanExecute first, so nothing prints unless a row with a
                // barcoded product is selected.
                if (PrintBarcodeSelectedRowCommand.CanExecute(value?.Key))
                    PrintBarcodeSelectedRowCommand.Execute(value?.Key);
            }
        }
    }

    /// <summary>
    /// Allowed only for a selected row whose product has a non-empty BarcodeNumber; reportName is
    /// not consulted.
    /// </summary>
    private bool CanPrintBarcodeSelectedRowCommand(string reportName)
    {
        return SelectedRecord != null &&
               SelectedRecord.Product != null &&
               !string.IsNullOrEmpty(SelectedRecord.Product.BarcodeNumber);
    }

    public ObservableCollection<SimpleMenuItem> ReportDocumentMenuItems { get; set; }
    public SimpleMenuItem SelectedReportDocument
    {
        get => selectedReportDocument;
        set
        {
            SetProperty(ref selectedReportDocument, value);
            OnPropertyChanged(nameof(SelectedReportDocument));
            // Selecting a report runs the invoice print command with its key; a null selection
            // passes a null key.
            if (IsInitialized)
                PrintInvoiceCommand.Execute(selectedReportDocument?.Key);

        }
    }

    public ObservableCollection<SimpleMenuItem> RetailReceiptReportDocumentMenuItems { get; set; }
    public SimpleMenuItem SelectedRetailReceiptReportDocument
    {
        get => selectedRetailReceiptReportDocument;
        set
        {
            SetProperty(ref selectedRetailReceiptReportDocument, value);
            OnPropertyChanged(nameof(SelectedRetailReceiptReportDocument));
            // Same pattern as the invoice menu, routed to the retail receipt print command.
            if (IsInitialized)
                PrintRetailReceiptCommand.Execute(selectedRetailReceiptReportDocument?.Key);
        }
    }

    public string? BarcodeText
    {
        get => barcodeText;
        set => SetProperty(ref barcodeText, value);
    }

    /// <summary>
    /// Resolves the scanned text through the ProductsByBarcode cache first, then through
    /// ProductsByAdditionalBarcode only when that application setting is true; a missing setting
    /// counts as false.
    /// </summary>
    private async Task OnAddProduct(string arg)
    {
        const int increment = 1; // Add one item at a time when barcode scanning

        // An empty scan does nothing and leaves the text box as it is.
        if (string.IsNullOrEmpty(arg))
            return;
        var productsDict = DataCache.Get<Dictionary<string, ProductDto>?>("ProductsByBarcode");
        ProductDto? product = productsDict != null && productsDict.TryGetValue(arg, out var p) ? p : null;
        if (product == null)
        {
            var allowAdditionalBarcodeNumbers = ApplicationSettings?.GetPropertyValue<bool?>("Product_AllowAdditionalBarcodeNumbers") ?? false;
            if (allowAdditionalBarcodeNumbers)
            {
                var additionalBarcodeNumbersDict = DataCache.Get<Dictionary<string, ProductDto>?>("ProductsByAdditionalBarcode");
                if (additionalBarcodeNumbersDict != null &&
                    additionalBarcodeNumbersDict.TryGetValue(arg, out var productByAdditionalBarcode))
                {
                    product = productByAdditionalBarcode;
                }
            }
        }
        if (product != null)
        {
            // Check if product is already in the invoice details to update quantity if exists, or add new row if not exists
            var existingItem = Model.InvoiceDetails!.FirstOrDefault(w => w.ProductId == product.Id);
            // Example: a product already on the invoice with quantity 2 becomes 3 on the next
            // scan, and the text is cleared for the following scan.
            if (existingItem != null)
            {
                // IMPORTANT product üzerine durmadan hızlı bir şekilde okutulduğunda
                // Quantity miktarı arttırılacak
                var amountToAdd = existingItem.Quantity;
                existingItem.Quantity = amountToAdd + increment;
                Model.NotifyInvoiceDetailsChanged();
                BarcodeText = string.Empty;
                return;
            }

            // Product not in the details yet, add a new row with the scanned product
            var newRow = new AddOrEditInvoiceDetailDto();

            // The row is initialized and given the current price display mode before it joins the
            // collection.
            await newRow.InitializeAsync();
            ConfigureDetailRowPriceDisplayMode(newRow);

            Model.InvoiceDetails!.Add(newRow); // Add to details collection first
            // Dirty state is reset and tracking turned on before the handlers and values are set,
            // so the assignments below happen with tracking active.
            newRow.SetIsDirty(false);
            newRow.SetIsDirtyActive(true);
            // Handlers are attached before ProductId and prices are assigned, so they observe
            // those changes.
            newRow.ProductChanged += invoiceDetailProductChangedHandler;
            newRow.PropertyChanged += AddOrEditInvoiceDetailDto_PropertyChanged;
            newRow.ProductId = product.Id;
            newRow.BuyPrice = product.BuyPrice;
            newRow.UnitPrice = GetDefaultUnitPrice(product);

            // The product's VAT display flag is synced before it is attached to the row, matching
            // what SelectedRecord does for selected rows.
            product.UseVatIncludedPriceDisplay = UseVatIncludedPrices;
            newRow.Product = product;
            Model.NotifyInvoiceDetailsChanged();
            BarcodeText = string.Empty;
        }
        else
        {
            // An unknown barcode only warns; BarcodeText is not cleared, so the user can correct
            // it.
            OnNotify(message: L["ProductNotFoundByBarcodeMessage"], type: MessageTypes.Warning);
        }

    }

    /// <summary>
    /// Keeps the selected product's VAT display flag in line with the view model and rebuilds the
    /// price menu; a null selection passes null to SetPriceMenu.
    /// </summary>
    public AddOrEditInvoiceDetailDto SelectedRecord
    {
        get => selectedRecord;
        set
        {
            SetProperty(ref selectedRecord, value);
            if (selectedRecord?.Product != null)
            {
                selectedRecord.Product.UseVatIncludedPriceDisplay = UseVatIncludedPrices;
            }
            SetPriceMenu(selectedRecord?.Product);
        }
    }

    public override void OnCreateViewModel()
    {
        // Later code dereferences InvoiceDetails with the null-forgiving operator, so an empty
        // list is created here when none exists.
        if (Model.InvoiceDetails == null)
        {
            Model.InvoiceDetails = [];
            Model.NotifyInvoiceDetailsChanged();
        }
        // The configured default is normalized to a known code before the price display mode is
        // configured from it.
        Model.PriceDisplayType = ResolvePriceDisplayType(
            ApplicationSettings?.GetPropertyValue<string?>("Invoice_DefaultPriceDisplayType"));
        ConfigurePriceDisplayMode();

        Model.TransactionDate = DateTime.Now;
        Model.UserName = CurrentUser.UserName;
        Model.ShipmentDate = DateTime.Now;
        Model.MaturityDate = DateTime.Now;

        // Every new or copied invoice starts with zero payment amounts.
        Model.Cash = 0;
        Model.CreditCard = 0;
        Model.OnCredit = 0;
        // A copy keeps its detail rows but drops the source's Ids, customer, document number and
        // remarks, so saving creates new records.
        if (CrudViewMode == CrudViewMode.Copy)
        {
            Model.DocumentNumber = "";
            Model.CustomerId = null;
            Model.ShipmentRemark = "";
            Model.Remark = "";
            Model.Id = Guid.Empty;
            foreach (var item in Model.InvoiceDetails!)
            {
                item.Id = Guid.Empty;
            }
        }

        // Apply invoice settings defaults
        var invoiceSettings = userSettingsManager.GetObject<InvoiceSettingsModel>("InvoiceSettings", new InvoiceSettingsModel());
        // When no InvoiceSettings are stored, a fresh InvoiceSettingsModel supplies the defaults.
        Model.ReceiptType = invoiceSettings?.DefaultReceiptType;

        var normalizedPaymentType = invoiceSettings?.DefaultPaymentType?.Trim();
        // The payment type is trimmed; blank or missing becomes Cash, and a blank shipment status
        // becomes Shipped.
        Model.PaymentType = string.IsNullOrWhiteSpace(normalizedPaymentType) ? "Cash" : normalizedPaymentType;
        Model.ShipmentStatus = string.IsNullOrWhiteSpace(invoiceSettings?.DefaultShipmentStatus)
            ? "Shipped"
            : invoiceSettings!.DefaultShipmentStatus;

        // Apply payment-type-specific default cases only when needed.
        if (string.Equals(Model.PaymentType, "Cash", StringComparison.OrdinalIgnoreCase))
        {
            // A user-level Guid wins when set and non-empty, otherwise the application setting is
            // used, and an empty Guid ends up as null. Example: user setting empty, application
            // setting G, so CaseDefinitionId is G.
            var userCashCaseDefinitionId = TryReadGuidSetting("DefaultCashCaseDefinitionId");
            var defaultCashCaseDefinitionId = userCashCaseDefinitionId.HasValue && userCashCaseDefinitionId.Value != Guid.Empty
                ? userCashCaseDefinitionId
                : ApplicationSettings?.GetPropertyValue<Guid?>("Invoice_CaseDefinitionId");
            Model.CaseDefinitionId = defaultCashCaseDefinitionId.HasValue && defaultCashCaseDefinitionId.Value != Guid.Empty
                ? defaultCashCaseDefinitionId
                : null;
        }

        // Credit card only sets CaseDefinitionId2 and leaves CaseDefinitionId as it is.
        if (string.Equals(Model.PaymentType, "CreditCard", StringComparison.OrdinalIgnoreCase))
        {
            var userCreditCardCaseDefinitionId2 = TryReadGuidSetting("DefaultCreditCardCaseDefinitionId");
            var defaultCreditCardCaseDefinitionId2 = userCreditCardCaseDefinitionId2.HasValue && userCreditCardCaseDefinitionId2.Value != Guid.Empty
                ? userCreditCardCaseDefinitionId2
                : ApplicationSettings?.GetPropertyValue<Guid?>("Invoice_CaseDefinitionId2");
            Model.CaseDefinitionId2 = defaultCreditCardCaseDefinitionId2.HasValue && defaultCreditCardCaseDefinitionId2.Value != Guid.Empty
                ? defaultCreditCardCaseDefinitionId2
                : null;
        }

        // On-credit invoices carry no case, so both are cleared.
        if (string.Equals(Model.PaymentType, "OnCredit", StringComparison.OrdinalIgnoreCase))
        {
            Model.CaseDefinitionId = null;
            Model.CaseDefinitionId2 = null;
        }

        // Mixed applies both the cash and the credit card fallbacks; a payment type matching none
        // of the four names leaves both case fields untouched.
        if (string.Equals(Model.PaymentType, "Mixed", StringComparison.OrdinalIgnoreCase))
        {
            var userCashCaseDefinitionId = TryReadGuidSetting("DefaultCashCaseDefinitionId");
            var defaultCashCaseDefinitionId = userCashCaseDefinitionId.HasValue && userCashCaseDefinitionId.Value != Guid.Empty
                ? userCashCaseDefinitionId
                : ApplicationSettings?.GetPropertyValue<Guid?>("Invoice_CaseDefinitionId");
            Model.CaseDefinitionId = defaultCashCaseDefinitionId.HasValue && defaultCashCaseDefinitionId.Value != Guid.Empty
                ? defaultCashCaseDefinitionId
                : null;

            var userCreditCardCaseDefinitionId2 = TryReadGuidSetting("DefaultCreditCardCaseDefinitionId");
            var defaultCreditCardCaseDefinitionId2 = userCreditCardCaseDefinitionId2.HasValue && userCreditCardCaseDefinitionId2.Value != Guid.Empty
                ? userCreditCardCaseDefinitionId2
                : ApplicationSettings?.GetPropertyValue<Guid?>("Invoice_CaseDefinitionId2");
            Model.CaseDefinitionId2 = defaultCreditCardCaseDefinitionId2.HasValue && defaultCreditCardCaseDefinitionId2.Value != Guid.Empty
                ? defaultCreditCardCaseDefinitionId2
                : null;
        }

        //Set Events
        SetEvents();
    }

    /// <summary>
    /// Matching runs by code (ordinal, case-insensitive), then by display name (current culture),
    /// and otherwise falls back to VatIncluded. Example: "vatincluded" matches the code and returns
    /// its stored spelling; with no registered types the result is always "VatIncluded".
    /// </summary>
    private string ResolvePriceDisplayType(string? value)
    {
        var managerLoader = HostManager.GetRequiredService<IManagerLoader>("PriceDisplayTypeManager");
        var priceDisplayManager = managerLoader as Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Common.PriceDisplayTypeManager;
        var priceDisplayTypes = priceDisplayManager?.PriceDisplayTypes;
        if (priceDisplayTypes == null || priceDisplayTypes.Count == 0)
            return "VatIncluded";
        if (string.IsNullOrWhiteSpace(value))
        {
            return priceDisplayTypes.FirstOrDefault(x => string.Equals(x.Code, "VatIncluded", StringComparison.OrdinalIgnoreCase))?.Code
                   ?? "VatIncluded";
        }

        var byCode = priceDisplayTypes.FirstOrDefault(x =>
            string.Equals(x.Code, value, StringComparison.OrdinalIgnoreCase));
        if (byCode != null)
            return byCode.Code;

        var byDisplayName = priceDisplayTypes.FirstOrDefault(x =>
            string.Equals(x.DisplayName, value, StringComparison.CurrentCultureIgnoreCase));
        if (byDisplayName != null)
            return byDisplayName.Code;

        return priceDisplayTypes.FirstOrDefault(x => string.Equals(x.Code, "VatIncluded", StringComparison.OrdinalIgnoreCase))?.Code
               ?? "VatIncluded";
    }
    /// <summary>
    /// Each handler is removed before it is added, so repeated calls never stack duplicate
    /// subscriptions. The property notifications afterwards refresh bindings that depend on the
    /// stock direction, the sales type and the customer's status.
    /// </summary>
    private void SetEvents()
    {
        // IMPORTANT bu event'lar sadece CreateViewModel'da set edilmeli
        // OnAfterSetUpdateModel editPage'de kullanildigi icin bu event'ların tekrar set edilmesi istenmeyebilir
        Model.CustomerChanged -= customerChangedHandler;
        Model.PaymentTypeChanged -= paymentTypeChangedHandler!;
        Model.ReceiptTypeChanged -= receiptTypeChangedHandler!;
        Model.PropertyChanged -= propertyChangedHandler;

        Model.CustomerChanged += customerChangedHandler;
        Model.PaymentTypeChanged += paymentTypeChangedHandler!;
        Model.ReceiptTypeChanged += receiptTypeChangedHandler!;
        Model.PropertyChanged += propertyChangedHandler;

        OnPropertyChanged(nameof(IsStockInput));
        OnPropertyChanged(nameof(IsSalesDocument));
        OnPropertyChanged(nameof(CustomerStatu_Active));
        OnPropertyChanged(nameof(CustomerStatu_Passive));
        OnPropertyChanged(nameof(CustomerStatu_InGrayList));
        OnPropertyChanged(nameof(CustomerStatu_InWhiteList));
        OnPropertyChanged(nameof(CustomerStatu_InBlackList));
        OnPropertyChanged(nameof(CustomerStatu_IsFraud));
        OnPropertyChanged(nameof(CustomerStatuDescription));
        OnPropertyChanged(nameof(CustomerStatu_Color));
    }
}
