/*
 * Drives a touch retail sales screen that keeps up to five parked carts, each stored as an
 * indented JSON file, and shows whichever one is selected in the single RetailInvoice. While a
 * cart is shown, every change to the invoice, its line collection or any line writes that cart
 * back to disk. The exception is while a snapshot is being applied, which the
 * isApplyingCartSnapshot flag guards. Products arrive from the product group panel, from commands
 * or from a background serial barcode loop that hands each scan to the UI dispatcher, and are
 * merged into existing lines. Campaign discounts and gift lines come from a calculation service,
 * are recorded so they can be undone, and are written as usage only after the invoice is saved.
 * Completing a sale saves through IRetailSalesAppService, may offer an installment plan, drives
 * the customer display and cash drawer, then resets the invoice and deletes the cart file.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Devices.BarcodeReader.Abstractions;
using Obmerio.Devices.CashDrawer.Models;
using Obmerio.Devices.CashDrawer.Services;
using Obmerio.Devices.CustomerDisplay.Abstractions;
using Obmerio.Devices.CustomerDisplay.Services;
using Obmerio.Devices.Generic.BarcodeReader.Services;
using Obmerio.Devices.Generic.CashDrawer.Services;
using Obmerio.Devices.Generic.CustomerDisplay.Services;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Settings;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.Abstractions.ViewModels;
using DevExpress.Mvvm.DataAnnotations;

namespace Obmerio.ZalnoRen.Lite.Retail.Wpf.ViewModels;

/// <summary>
/// The RetailInvoice DTO holds what is being sold. The private fields hold defaults read from
/// settings, serial device settings, and the undo data needed to take a campaign back off the
/// invoice.
/// </summary>
public class RetailSalesViewModel : SimpleViewModel
{
    /// <summary>
    /// Used only when cart files are written. Reading uses the serializer defaults, which change
    /// formatting but not property names, so files round-trip through RetailInvoiceSnapshot.
    /// </summary>
    private readonly System.Text.Json.JsonSerializerOptions jsonSerializerOptions;
    /// <summary>
    /// Shared lookup cache read under the keys "CaseDefinitions", "CustomerNames", "ProductsById",
    /// "CustomersById" and "ProductsByBarcodeIgnoreCase". Any of them may be absent, and every
    /// reader here treats a null result as "not found".
    /// </summary>
    private readonly DynamicCache dataCache = DynamicCache.Instance;
    private string? barcodeOrSearchText;
    /// <summary>
    /// Selected cart, kept in 1..5 by OnSelectCartCommandAsync. It picks the file SaveCurrentCart
    /// writes, so it must still name the old cart while that cart is being saved.
    /// </summary>
    private int currentCartNumber = 1;
    /// <summary>
    /// Default customer and case definitions from settings. They seed a fresh cart in
    /// CreateDefaultSnapshot and refill the invoice after a completed sale or a pay-all command.
    /// </summary>
    private Guid? defaultRetailCustomerId;
    private string? defaultRetailCustomerName;
    private Guid? defaultRetailCashCaseDefinitionId;
    private Guid? defaultRetailCreditCardCaseDefinitionId;
    private Guid? secondaryRetailCreditCardCaseDefinitionId;
    /// <summary>
    /// Serial device settings for the cash drawer and barcode reader. A device is used only when it
    /// is enabled and has a non-blank port name; 9600 is the fallback baud rate when settings give
    /// none.
    /// </summary>
    private bool cashDrawerEnabled;
    private string? cashDrawerPortName;
    private int cashDrawerBaudRate = 9600;
    private bool barcodeReaderEnabled;
    private string? barcodeReaderPortName;
    private int barcodeReaderBaudRate = 9600;
    /// <summary>
    /// Cancels the background barcode loop. It is null whenever the loop was never started or has
    /// been stopped.
    /// </summary>
    private CancellationTokenSource? barcodeReaderCts;
    /// <summary>
    /// True only inside LoadCart. While it is set, the change handlers and SaveCurrentCart do
    /// nothing, so a half-rebuilt invoice is never written over the cart file being read.
    /// </summary>
    private bool isApplyingCartSnapshot;
    /// <summary>
    /// Last successful campaign result, kept until the sale is saved so PersistCampaignUsageAsync
    /// can record it. ClearAppliedCampaignEffects and a completed persist both reset it to null.
    /// </summary>
    private CampaignCalculationResult? pendingCampaignCalculationResult;
    /// <summary>
    /// Document discount as it was before the current campaign. Null means no campaign has been
    /// applied, and then ClearAppliedCampaignEffects leaves Discount as it is.
    /// </summary>
    private decimal? campaignOriginalDocumentDiscount;
    /// <summary>
    /// DiscountAmount each line had before the campaign touched it, keyed by the line object. The
    /// first value recorded per line is kept, so restoring always returns to the pre-campaign
    /// amount.
    /// </summary>
    private readonly Dictionary<RetailSalesLineItem, decimal?> campaignOriginalDiscountAmounts = new Dictionary<RetailSalesLineItem, decimal?>();
    /// <summary>
    /// Gift lines added by the current campaign. ClearAppliedCampaignEffects removes exactly these
    /// from the invoice.
    /// </summary>
    private readonly List<RetailSalesLineItem> campaignGiftProductLines = new List<RetailSalesLineItem>();

    /// <summary>
    /// Resolved from the host on every access. It is used only to build cart file paths.
    /// </summary>
    private IAppInfo AppInfo => HostManager.GetRequiredService<IAppInfo>()!;

    /// <summary>
    /// One flag per cart button. SetSelectedCart sets all five together, so at most one is true.
    /// </summary>
    public bool IsCart1Selected
    {
        get => isCart1Selected;
        set => SetProperty(ref isCart1Selected, value);
    }
    private bool isCart1Selected = true;

    public bool IsCart2Selected
    {
        get => isCart2Selected;
        set => SetProperty(ref isCart2Selected, value);
    }
    private bool isCart2Selected;

    public bool IsCart3Selected
    {
        get => isCart3Selected;
        set => SetProperty(ref isCart3Selected, value);
    }
    private bool isCart3Selected;

    public bool IsCart4Selected
    {
        get => isCart4Selected;
        set => SetProperty(ref isCart4Selected, value);
    }
    private bool isCart4Selected;

    public bool IsCart5Selected
    {
        get => isCart5Selected;
        set => SetProperty(ref isCart5Selected, value);
    }
    private bool isCart5Selected;

    public IAsyncCommand RemoveSelectedLineCommand { get; }
    public IAsyncCommand RemoveLineCommand { get; }
    public IAsyncCommand ClearSaleCommand { get; }
    public IAsyncCommand NumericKeyboardKeyCommand { get; }
    public IAsyncCommand SelectCartCommand { get; }
    public IAsyncCommand PayAllInCashCommand { get; }
    public IAsyncCommand PayAllInCardCommand { get; }
    public IAsyncCommand PayAllInCard2Command { get; }
    public IAsyncCommand SelectRetailProductCommand { get; }
    public IAsyncCommand DecreaseRetailProductCommand { get; }
    public IAsyncCommand CompleteSaleCommand { get; }
    public IAsyncCommand ApplyCampaignCommand { get; }
    public RetailSalesProductGroupsViewModel ProductGroupsViewModel { get; }

    /// <summary>
    /// Commands only forward to private handlers. Complete-sale and apply-campaign have can-execute
    /// checks, and the product group events reach the same add and decrease paths as the commands.
    /// Invoice change handlers are not attached here; ApplySnapshot attaches them when
    /// InitializeAsync loads the first cart.
    /// </summary>
    public RetailSalesViewModel()
    {
        jsonSerializerOptions = new System.Text.Json.JsonSerializerOptions
        {
            WriteIndented = true
        };

        RetailInvoice = new RetailInvoiceDto();

        TitleResourceKey = "RetailSales";

        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Width = 1024,
            Height = 700,
        };

        RemoveSelectedLineCommand = new AsyncCommand(OnRemoveSelectedLineCommandAsync);
        RemoveLineCommand = new AsyncCommand<RetailSalesLineItem>(OnRemoveLineCommandAsync);
        ClearSaleCommand = new AsyncCommand(OnClearSaleCommandAsync);
        NumericKeyboardKeyCommand = new AsyncCommand<string>(OnNumericKeyboardKeyPressedAsync);
        PayAllInCashCommand = new AsyncCommand(OnPayAllInCashCommandAsync);
        PayAllInCardCommand = new AsyncCommand(OnPayAllInCardCommandAsync);
        PayAllInCard2Command = new AsyncCommand(OnPayAllInCard2CommandAsync);
        SelectRetailProductCommand = new AsyncCommand<RetailSalesProductItem>(OnSelectRetailProductAsync);
        DecreaseRetailProductCommand = new AsyncCommand<RetailSalesProductItem>(OnDecreaseRetailProductAsync);
        SelectCartCommand = new AsyncCommand<int>(OnSelectCartCommandAsync);
        CompleteSaleCommand = new AsyncCommand(OnCompleteSaleAsync, CanCompleteSale);
        ApplyCampaignCommand = new AsyncCommand(OnApplyCampaignAsync, CanApplyCampaign);
        ProductGroupsViewModel = new RetailSalesProductGroupsViewModel(this);
        ProductGroupsViewModel.RetailProductDecreased += OnDecreaseRetailProduct;
        ProductGroupsViewModel.RetailProductSelected += OnSelectRetailProduct;
        CustomerSearchTouchableViewModel = new CustomerSearchTouchableViewModel();
    }

    /// <summary>
    /// Order matters here. Settings load first because CreateDefaultSnapshot needs the default
    /// customer. LoadCart then fills the invoice and attaches the save handlers. The barcode loop
    /// starts last, so scans land in the loaded cart.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        await LoadRetailSettingsAsync();

        SetSelectedCart(currentCartNumber);
        LoadCart(currentCartNumber);
        StartBarcodeReaderLoop();

        SetIsDirty(false);
        SetIsDirtyActive(true);

        // A blacklisted customer is refused with an error and the invoice keeps its current
        // customer. A graylisted customer is warned about but still assigned.
        CustomerSearchTouchableViewModel.CustomerSelected = async customerDto =>
        {
            if (customerDto.CustomerStatu == "InBlackList")
            {
                OnNotify(L["RetailSale_BlackListWarning"], MessageTypes.Error);
                return;
            }
            else if (customerDto.CustomerStatu == "InGrayList")
            {
                OnNotify(L["RetailSale_GrayListWarning"], MessageTypes.Warning);
            }

            RetailInvoice.CustomerId = customerDto.Id;
            await Task.CompletedTask;
        };
    }

    public CustomerSearchTouchableViewModel CustomerSearchTouchableViewModel { get; protected set; }

    /// <summary>
    /// The invoice's own collection, so adding here is the same as adding to
    /// RetailInvoice.SaleLines and fires the same save handlers.
    /// </summary>
    public ObservableCollection<RetailSalesLineItem> SaleLines => RetailInvoice.SaleLines;

    /// <summary>
    /// Compares the trimmed value, so "ABC " against a stored "ABC" changes nothing. A real change
    /// first takes off any applied campaign, because that campaign was worked out for the old
    /// coupon; the trimmed value is then stored.
    /// </summary>
    public string? CouponCode
    {
        get => RetailInvoice.CouponCode;
        set
        {
            if (RetailInvoice.CouponCode == value?.Trim())
                return;

            ClearAppliedCampaignEffects();
            RetailInvoice.CouponCode = value?.Trim();
            OnPropertyChanged(nameof(CouponCode));
        }
    }

    public string? BarcodeOrSearchText
    {
        get => barcodeOrSearchText;
        set => SetProperty(ref barcodeOrSearchText, value);
    }

    public RetailInvoiceDto RetailInvoice { get; }

    /// <summary>
    /// Shows the name of the default card case definition from the cached list. It falls back to
    /// the localized "Error" text when the id is unset, the cache is missing, or the name is blank.
    /// </summary>
    public string DefaultRetailCreditCardCaseDefinitionText
    {
        get
        {
            if (!defaultRetailCreditCardCaseDefinitionId.HasValue)
                return L["Error"];

            var name = dataCache.Get<List<CodeDisplayName<Guid?>>>("CaseDefinitions")?
                .FirstOrDefault(x => x.Code == defaultRetailCreditCardCaseDefinitionId.Value)?.DisplayName;
            return string.IsNullOrWhiteSpace(name) ? L["Error"] : name;
        }
    }

    /// <summary>
    /// Same lookup and fallback as the default card text, for the second card case definition used
    /// by PayAllInCard2Command.
    /// </summary>
    public string SecondaryRetailCreditCardCaseDefinitionText
    {
        get
        {
            if (!secondaryRetailCreditCardCaseDefinitionId.HasValue)
                return L["Error"];

            var name = dataCache.Get<List<CodeDisplayName<Guid?>>>("CaseDefinitions")?
                .FirstOrDefault(x => x.Code == secondaryRetailCreditCardCaseDefinitionId.Value)?.DisplayName;
            return string.IsNullOrWhiteSpace(name) ? L["Error"] : name;
        }
    }

    /// <summary>
    /// Loads product groups, then reads the "RetailSettings" object, using a new
    /// RetailSettingsModel when none is stored. It copies ids and device settings into fields and
    /// raises change notices for the two case definition texts that depend on them. It then seeds
    /// the invoice with defaults.
    /// </summary>
    private async Task LoadRetailSettingsAsync()
    {
        await ProductGroupsViewModel.LoadProductGroupsAsync();

        var settings = HostManager.GetRequiredService<IUserSettingsManager>()!
            .GetObject<RetailSettingsModel>("RetailSettings", new RetailSettingsModel());

        var customerId = settings?.DefaultRetailCustomerId;
        var receiptType = settings?.DefaultRetailReceiptType;
        var paymentType = settings?.DefaultRetailPaymentType;
        var shipmentStatus = settings?.DefaultRetailShipmentStatus;
        var cashCaseDefinitionId = settings?.DefaultRetailCashCaseDefinitionId;
        var creditCardCaseDefinitionId = settings?.DefaultRetailCreditCardCaseDefinitionId;
        var secondaryCreditCardCaseDefinitionId = settings?.SecondaryRetailCreditCardCaseDefinitionId;

        defaultRetailCustomerId = customerId;
        defaultRetailCashCaseDefinitionId = cashCaseDefinitionId;
        defaultRetailCreditCardCaseDefinitionId = creditCardCaseDefinitionId;
        secondaryRetailCreditCardCaseDefinitionId = secondaryCreditCardCaseDefinitionId;
        cashDrawerEnabled = settings?.CashDrawerEnabled ?? false;
        cashDrawerPortName = settings?.CashDrawerPortName;
        cashDrawerBaudRate = settings?.CashDrawerBaudRate ?? 9600;
        barcodeReaderEnabled = settings?.BarcodeReaderEnabled ?? false;
        barcodeReaderPortName = settings?.BarcodeReaderPortName;
        barcodeReaderBaudRate = settings?.BarcodeReaderBaudRate ?? 9600;
        OnPropertyChanged(nameof(DefaultRetailCreditCardCaseDefinitionText));
        OnPropertyChanged(nameof(SecondaryRetailCreditCardCaseDefinitionText));

        // The default customer's name comes from the cache. It stays null when the cache is
        // missing or has no entry for that id.
        var customerNames = dataCache.Get<List<CodeDisplayName<Guid?>>>("CustomerNames");
        defaultRetailCustomerName = customerNames?.FirstOrDefault(w => w.Code == customerId)?.DisplayName;

        // Blank settings fall back to fixed codes: "SalesInvoice" receipt, "Cash" payment and
        // "Shipped" shipment status.
        RetailInvoice.ReceiptType = string.IsNullOrWhiteSpace(receiptType) ? "SalesInvoice" : receiptType;
        RetailInvoice.PaymentType = string.IsNullOrWhiteSpace(paymentType) ? "Cash" : paymentType;
        RetailInvoice.ShipmentStatus = string.IsNullOrWhiteSpace(shipmentStatus) ? "Shipped" : shipmentStatus;
        RetailInvoice.CaseDefinitionId = cashCaseDefinitionId;
        RetailInvoice.CaseDefinitionId2 = creditCardCaseDefinitionId;
        RetailInvoice.CustomerId = defaultRetailCustomerId;
        RetailInvoice.CustomerName = defaultRetailCustomerName;
    }

    /// <summary>
    /// Keeps CustomerName in step with CustomerId. A null or empty Guid clears the name, and an id
    /// missing from the cache also ends up as a null name.
    /// </summary>
    private void OnCustomerChanged(object? sender, Guid? customerId)
    {
        if (customerId.HasValue && customerId.Value != Guid.Empty)
        {
            var customerNames = dataCache.Get<List<CodeDisplayName<Guid?>>>("CustomerNames");
            var customerName = customerNames?.FirstOrDefault(w => w.Code == customerId.Value)?.DisplayName;
            RetailInvoice.CustomerName = customerName;
        }
        else
        {
            RetailInvoice.CustomerName = null;
        }
    }

    /// <summary>
    /// Any invoice property change saves the current cart, except while a snapshot is being
    /// applied.
    /// </summary>
    private void OnRetailInvoicePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (isApplyingCartSnapshot)
            return;

        SaveCurrentCart();
    }

    /// <summary>
    /// Keeps line subscriptions matched to the collection: lines that leave are unsubscribed and
    /// lines that arrive are subscribed, so later edits inside a line also save the cart. A Clear
    /// raises Reset with no OldItems, which is why ApplySnapshot unsubscribes lines itself before
    /// clearing.
    /// </summary>
    private void OnRetailInvoiceSaleLinesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems is not null)
        {
            foreach (var item in e.OldItems)
            {
                if (item is RetailSalesLineItem line)
                    line.PropertyChanged -= OnRetailInvoiceSaleLinePropertyChanged;
            }
        }

        if (e.NewItems is not null)
        {
            foreach (var item in e.NewItems)
            {
                if (item is RetailSalesLineItem line)
                    line.PropertyChanged += OnRetailInvoiceSaleLinePropertyChanged;
            }
        }

        if (isApplyingCartSnapshot)
            return;

        SaveCurrentCart();
    }

    /// <summary>
    /// Edits inside a line, such as quantity or price, save the cart just like changes to the line
    /// list.
    /// </summary>
    private void OnRetailInvoiceSaleLinePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (isApplyingCartSnapshot)
            return;

        SaveCurrentCart();
    }

    /// <summary>
    /// Line removal and clearing belong to RetailInvoiceDto. Any resulting collection change
    /// reaches the cart save handler.
    /// </summary>
    private async Task OnRemoveSelectedLineCommandAsync()
    {
        RetailInvoice.RemoveSelectedLine();
        await Task.CompletedTask;
    }

    private async Task OnRemoveLineCommandAsync(RetailSalesLineItem line)
    {
        RetailInvoice.RemoveLine(line);
        await Task.CompletedTask;
    }

    private async Task OnClearSaleCommandAsync()
    {
        RetailInvoice.ClearSale();
        await Task.CompletedTask;
    }

    /// <summary>
    /// Puts the whole GrandTotal into Cash and selects the default cash case definition.
    /// </summary>
    private async Task OnPayAllInCashCommandAsync()
    {
        RetailInvoice.Cash = RetailInvoice.GrandTotal;
        RetailInvoice.CaseDefinitionId = defaultRetailCashCaseDefinitionId;
        await Task.CompletedTask;
    }

    /// <summary>
    /// Copies the invoice's OnCredit amount into CreditCard and selects the default card case
    /// definition. PayAllInCard2Command does the same with the second card case definition.
    /// </summary>
    private async Task OnPayAllInCardCommandAsync()
    {
        RetailInvoice.CreditCard = RetailInvoice.OnCredit;
        RetailInvoice.CaseDefinitionId2 = defaultRetailCreditCardCaseDefinitionId;
        await Task.CompletedTask;
    }

    private async Task OnPayAllInCard2CommandAsync()
    {
        RetailInvoice.CreditCard = RetailInvoice.OnCredit;
        RetailInvoice.CaseDefinitionId2 = secondaryRetailCreditCardCaseDefinitionId;
        await Task.CompletedTask;
    }

    /// <summary>
    /// Null products are ignored. Otherwise the product's barcode, name, price and id go to
    /// DecreaseOrRemoveSaleLine, which decides how to match a line.
    /// </summary>
    private void OnDecreaseRetailProduct(RetailSalesProductItem? product)
    {
        if (product is null)
            return;

        DecreaseOrRemoveSaleLine(
            product.Barcode,
            product.ProductName,
            product.Price,
            product.Id);
    }

    private async Task OnDecreaseRetailProductAsync(RetailSalesProductItem? product)
    {
        OnDecreaseRetailProduct(product);
        await Task.CompletedTask;
    }

    /// <summary>
    /// Event handler for the product group panel. Panel clicks and commands end in the same
    /// decrease logic.
    /// </summary>
    private void OnDecreaseRetailProduct(object? sender, RetailSalesProductItem e)
    {
        OnDecreaseRetailProduct(e);
    }

    /// <summary>
    /// Event handler for the product group panel. A product picked there follows the same add path
    /// as the command and the barcode reader.
    /// </summary>
    private void OnSelectRetailProduct(object? sender, RetailSalesProductItem e)
    {
        OnSelectRetailProduct(e);
    }

    private async Task OnSelectRetailProductAsync(RetailSalesProductItem? product)
    {
        OnSelectRetailProduct(product);
        await Task.CompletedTask;
    }

    /// <summary>
    /// Numbers outside 1..5 are ignored. Choosing the open cart only refreshes the button flags.
    /// Otherwise the open cart is saved before currentCartNumber changes, because SaveCurrentCart
    /// writes to the file of the current number; saving after the switch would copy cart A's
    /// contents into cart B's file.
    /// </summary>
    private async Task OnSelectCartCommandAsync(int cartNumber)
    {
        if (cartNumber < 1 || cartNumber > 5)
            return;

        if (cartNumber == currentCartNumber)
        {
            SetSelectedCart(cartNumber);
            return;
        }

        SaveCurrentCart();
        currentCartNumber = cartNumber;
        SetSelectedCart(cartNumber);
        LoadCart(currentCartNumber);
        await Task.CompletedTask;
    }

    /// <summary>
    /// For 3 this gives false, false, true, false, false. A number outside 1..5 would leave every
    /// flag false.
    /// </summary>
    private void SetSelectedCart(int cartNumber)
    {
        IsCart1Selected = cartNumber == 1;
        IsCart2Selected = cartNumber == 2;
        IsCart3Selected = cartNumber == 3;
        IsCart4Selected = cartNumber == 4;
        IsCart5Selected = cartNumber == 5;
    }

    /// <summary>
    /// Cart 3, for example, maps to "IsCart3.json" in the application's local data folder.
    /// </summary>
    private string GetCartFilePath(int cartNumber) =>
        Path.Combine(AppInfo.LocalDataPath, $"IsCart{cartNumber}.json");

    /// <summary>
    /// Writes the open cart to disk synchronously on each change. CreateSnapshot recalculates
    /// totals first, so the file holds current totals.
    /// </summary>
    private void SaveCurrentCart()
    {
        if (isApplyingCartSnapshot)
            return;

        var filePath = GetCartFilePath(currentCartNumber);
        var snapshot = CreateSnapshot();
        var json = System.Text.Json.JsonSerializer.Serialize(snapshot, jsonSerializerOptions);
        File.WriteAllText(filePath, json);
    }

    /// <summary>
    /// The flag stays set for the whole load, and the finally block clears it even after the early
    /// return. A missing file, JSON that deserializes to null, or any read or parse exception all
    /// fall back to the default snapshot, so a cart always loads.
    /// </summary>
    private void LoadCart(int cartNumber)
    {
        isApplyingCartSnapshot = true;

        try
        {
            var filePath = GetCartFilePath(cartNumber);
            if (!File.Exists(filePath))
            {
                ApplySnapshot(CreateDefaultSnapshot());
                return;
            }

            var json = File.ReadAllText(filePath);
            var snapshot = System.Text.Json.JsonSerializer.Deserialize<RetailInvoiceSnapshot>(json) ?? CreateDefaultSnapshot();
            ApplySnapshot(snapshot);
        }
        catch
        {
            ApplySnapshot(CreateDefaultSnapshot());
        }
        finally
        {
            isApplyingCartSnapshot = false;
        }
    }

    /// <summary>
    /// Null numeric line values are stored as 0, so a line saved with a null Quantity comes back
    /// with Quantity 0 rather than null.
    /// </summary>
    private RetailInvoiceSnapshot CreateSnapshot()
    {
        RetailInvoice.RecalculateTotals();

        return new RetailInvoiceSnapshot
        {
            TransactionDate = RetailInvoice.TransactionDate,
            ReceiptType = RetailInvoice.ReceiptType,
            UserName = RetailInvoice.UserName,
            CustomerId = RetailInvoice.CustomerId,
            CustomerName = RetailInvoice.CustomerName,
            PaymentType = RetailInvoice.PaymentType,
            PriceDisplayType = RetailInvoice.PriceDisplayType,
            Total = RetailInvoice.Total,
            Discount = RetailInvoice.Discount,
            GrandTotal = RetailInvoice.GrandTotal,
            DocumentNumber = RetailInvoice.DocumentNumber,
            InvoiceNumber = RetailInvoice.InvoiceNumber,
            Remark = RetailInvoice.Remark,
            CaseDefinitionId = RetailInvoice.CaseDefinitionId,
            SellerName = RetailInvoice.SellerName,
            RowDiscount = RetailInvoice.RowDiscount,
            Tax = RetailInvoice.Tax,
            Cash = RetailInvoice.Cash,
            CreditCard = RetailInvoice.CreditCard,
            OnCredit = RetailInvoice.OnCredit,
            CaseDefinitionId2 = RetailInvoice.CaseDefinitionId2,
            MaturityDate = RetailInvoice.MaturityDate,
            ShipmentDate = RetailInvoice.ShipmentDate,
            ShipmentStatus = RetailInvoice.ShipmentStatus,
            ShipmentRemark = RetailInvoice.ShipmentRemark,
            CouponCode = RetailInvoice.CouponCode,
            SaleLines = RetailInvoice.SaleLines.Select(x => new RetailSalesLineItemSnapshot
            {
                Barcode = x.Barcode,
                ProductCode = x.ProductCode,
                ProductName = x.ProductName,
                ProductId = x.ProductId,
                UnitType = x.UnitType,
                UnitPrice = x.UnitPrice ?? 0m,
                Quantity = x.Quantity ?? 0m,
                Vat = x.Vat ?? 0m,
                VatAmount = x.VatAmount ?? 0m,
                VatBase = x.VatBase ?? 0m,
                Discount = x.Discount ?? 0m,
                DiscountAmount = x.DiscountAmount ?? 0m,
                SubTotal = x.SubTotal ?? 0m,
                Total = x.Total ?? 0m,
                Remark = x.Remark
            }).ToList()
        };
    }

    /// <summary>
    /// An empty cart that carries only the default customer; every other field is null and the line
    /// list is empty.
    /// </summary>
    private RetailInvoiceSnapshot CreateDefaultSnapshot()
    {
        return new RetailInvoiceSnapshot
        {
            CustomerId = defaultRetailCustomerId,
            CustomerName = defaultRetailCustomerName
        };
    }

    /// <summary>
    /// All handlers are detached before rebuilding, so clearing and re-adding lines neither saves
    /// the cart nor double-subscribes lines. Handlers are re-attached only after dirty tracking is
    /// reset. Totals are recalculated last; when called from LoadCart the guard flag is still set
    /// then, so that recalculation does not write a file.
    /// </summary>
    private void ApplySnapshot(RetailInvoiceSnapshot snapshot)
    {
        RetailInvoice.CustomerChanged -= OnCustomerChanged;
        RetailInvoice.PropertyChanged -= OnRetailInvoicePropertyChanged;
        RetailInvoice.SaleLines.CollectionChanged -= OnRetailInvoiceSaleLinesCollectionChanged;

        foreach (var line in RetailInvoice.SaleLines)
            line.PropertyChanged -= OnRetailInvoiceSaleLinePropertyChanged;

        RetailInvoice.SaleLines.Clear();

        foreach (var line in snapshot.SaleLines)
        {
            var item = new RetailSalesLineItem
            {
                Barcode = line.Barcode,
                ProductCode = line.ProductCode,
                ProductName = line.ProductName,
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
            };

            RetailInvoice.SaleLines.Add(item);
        }

        RetailInvoice.CustomerId = snapshot.CustomerId;
        RetailInvoice.CustomerName = snapshot.CustomerName;
        RetailInvoice.TransactionDate = snapshot.TransactionDate;
        RetailInvoice.ReceiptType = snapshot.ReceiptType;
        RetailInvoice.UserName = snapshot.UserName;
        RetailInvoice.PaymentType = snapshot.PaymentType;
        RetailInvoice.PriceDisplayType = snapshot.PriceDisplayType;
        RetailInvoice.Total = snapshot.Total;
        RetailInvoice.Discount = snapshot.Discount;
        RetailInvoice.GrandTotal = snapshot.GrandTotal;
        RetailInvoice.DocumentNumber = snapshot.DocumentNumber;
        RetailInvoice.InvoiceNumber = snapshot.InvoiceNumber;
        RetailInvoice.Remark = snapshot.Remark;
        RetailInvoice.CaseDefinitionId = snapshot.CaseDefinitionId;
        RetailInvoice.SellerName = snapshot.SellerName;
        RetailInvoice.RowDiscount = snapshot.RowDiscount;
        RetailInvoice.Tax = snapshot.Tax;
        RetailInvoice.Cash = snapshot.Cash;
        RetailInvoice.CreditCard = snapshot.CreditCard;
        RetailInvoice.OnCredit = snapshot.OnCredit;
        RetailInvoice.CaseDefinitionId2 = snapshot.CaseDefinitionId2;
        RetailInvoice.MaturityDate = snapshot.MaturityDate;
        RetailInvoice.ShipmentDate = snapshot.ShipmentDate;
        RetailInvoice.ShipmentStatus = snapshot.ShipmentStatus;
        RetailInvoice.ShipmentRemark = snapshot.ShipmentRemark;
        RetailInvoice.CouponCode = snapshot.CouponCode;
        // Selects the last line, or nothing for an empty cart; ^1 indexes from the end of the
        // collection.
        RetailInvoice.SelectedLine = RetailInvoice.SaleLines.Count > 0 ? RetailInvoice.SaleLines[^1] : null;

        RetailInvoice.SetIsDirty(false);
        RetailInvoice.SetIsDirtyActive(true);

        RetailInvoice.CustomerChanged += OnCustomerChanged;
        RetailInvoice.PropertyChanged += OnRetailInvoicePropertyChanged;
        RetailInvoice.SaleLines.CollectionChanged += OnRetailInvoiceSaleLinesCollectionChanged;

        foreach (var line in RetailInvoice.SaleLines)
            line.PropertyChanged += OnRetailInvoiceSaleLinePropertyChanged;

        RetailInvoice.RecalculateTotals();
    }

    private async Task OnNumericKeyboardKeyPressedAsync(string key)
    {
        await Task.CompletedTask;
    }

    /// <summary>
    /// Adds one unit of the product, then shows the selected line on the customer display.
    /// </summary>
    private void OnSelectRetailProduct(RetailSalesProductItem? product)
    {
        if (product is null)
            return;

        AddOrIncreaseSaleLine(product);
        ShowLastLineOnCustomerDisplay();
    }

    /// <summary>
    /// Adds one unit. For a product with an id, an existing line with the same ProductId is found;
    /// its quantity goes up by one and it becomes the selected line. Tapping the same product twice
    /// therefore gives one line with quantity 2, not two lines.
    /// </summary>
    private void AddOrIncreaseSaleLine(RetailSalesProductItem? product)
    {
        var quantity = 1;

        RetailSalesLineItem? existingLine = null;

        if (product is not null)
        {
            existingLine = SaleLines.FirstOrDefault(x =>
                x.ProductId == product.Id);
        }
        else if (!string.IsNullOrWhiteSpace(product?.Barcode))
        {
            existingLine = SaleLines.FirstOrDefault(x =>
                string.Equals(x.Barcode, product.Barcode, StringComparison.OrdinalIgnoreCase));
        }
        else if (!string.IsNullOrWhiteSpace(product?.ProductName))
        {
            existingLine = SaleLines.FirstOrDefault(x =>
                string.Equals(x.ProductName, product.ProductName, StringComparison.OrdinalIgnoreCase) &&
                x.UnitPrice == product.Price);
        }

        if (existingLine is not null)
        {
            existingLine.Quantity = existingLine.Quantity + quantity;
            RetailInvoice.SelectedLine = existingLine;
            return;
        }

        var line = new RetailSalesLineItem
        {
            Barcode = product?.Barcode,
            ProductName = product?.ProductName,
            ProductCode = product?.ProductCode,
            ProductId = product?.Id,
            Quantity = quantity,
            Vat = product?.Vat ?? 0m,
            Discount = 0m,
            UnitType = product?.UnitType,
        };

        // UnitPrice is set only after Add, when the collection handler has already subscribed to
        // the line. If the line raises PropertyChanged for it, the cart is saved again with the
        // price included.
        SaleLines.Add(line);

        line.UnitPrice = product?.Price ?? 0m;
        RetailInvoice.SelectedLine = line;
    }

    /// <summary>
    /// Removes one unit. The line is matched by a non-empty product id first, then by barcode
    /// ignoring case, then by product name ignoring case with an exactly equal unit price. No match
    /// does nothing. At quantity 3 the line drops to 2; at quantity 1 or less it is removed, and
    /// the selection moves to the last remaining line, or to none, which resets the display to
    /// welcome.
    /// </summary>
    private void DecreaseOrRemoveSaleLine(
        string? barcode,
        string? productName,
        decimal unitPrice,
        Guid? productId)
    {
        const int quantity = 1;

        RetailSalesLineItem? existingLine = null;

        if (productId.HasValue && productId.Value != Guid.Empty)
        {
            existingLine = SaleLines.FirstOrDefault(x =>
                x.ProductId == productId.Value);
        }
        else if (!string.IsNullOrWhiteSpace(barcode))
        {
            existingLine = SaleLines.FirstOrDefault(x =>
                string.Equals(x.Barcode, barcode, StringComparison.OrdinalIgnoreCase));
        }
        else if (!string.IsNullOrWhiteSpace(productName))
        {
            existingLine = SaleLines.FirstOrDefault(x =>
                string.Equals(x.ProductName, productName, StringComparison.OrdinalIgnoreCase) &&
                x.UnitPrice == unitPrice);
        }

        if (existingLine is null)
            return;

        if (existingLine.Quantity <= quantity)
        {
            SaleLines.Remove(existingLine);
            RetailInvoice.SelectedLine = SaleLines.Count > 0 ? SaleLines[^1] : null;
            ShowLastLineOnCustomerDisplay();
            return;
        }

        existingLine.Quantity = existingLine.Quantity - quantity;
        RetailInvoice.SelectedLine = existingLine;
        ShowLastLineOnCustomerDisplay();
    }

    /// <summary>
    /// The complete-sale button needs at least one line and a non-empty customer id.
    /// OnCompleteSaleAsync repeats both checks with user messages.
    /// </summary>
    private bool CanCompleteSale()
    {
        return RetailInvoice.SaleLines.Count > 0 &&
               RetailInvoice.CustomerId.HasValue && RetailInvoice.CustomerId.Value != Guid.Empty;
    }

    /// <summary>
    /// Uses the same filter that picks campaign request lines: a product id with positive quantity
    /// and price. Zero-priced gift lines alone therefore never enable the command.
    /// </summary>
    private bool CanApplyCampaign()
    {
        return RetailInvoice.SaleLines.Any(x =>
            x.ProductId.HasValue &&
            (x.Quantity ?? 0m) > 0 &&
            (x.UnitPrice ?? 0m) > 0);
    }

    /// <summary>
    /// Any earlier campaign is taken off first, so applying twice does not stack discounts. The
    /// document discount is then recorded. Each eligible line gets a fresh Guid in lineIdMap, so
    /// actions that name a SourceLineId can be traced back to the line object that produced them.
    /// </summary>
    private async Task OnApplyCampaignAsync()
    {
        ClearAppliedCampaignEffects();
        campaignOriginalDocumentDiscount = RetailInvoice.Discount;

        var calculationService = HostManager.GetService<ICampaignCalculationService>();
        if (calculationService is null)
        {
            OnNotify(L["CampaignCalculationService_NotAvailable"], MessageTypes.Warning);
            return;
        }

        var productsById = dataCache.Get<Dictionary<Guid, ProductDto>>("ProductsById");
        var customer = GetCachedCustomer(RetailInvoice.CustomerId);
        var lineIdMap = new Dictionary<Guid, RetailSalesLineItem>();
        var request = new CampaignCalculationRequest
        {
            DocumentDate = RetailInvoice.TransactionDate ?? DateTime.Today,
            TransactionDateTime = RetailInvoice.TransactionDate ?? DateTime.Now,
            SourceTypeCode = RetailInvoice.ReceiptType,
            CustomerId = RetailInvoice.CustomerId,
            CustomerGroupId = customer?.CustomerGroupId,
            CustomerStatu = customer?.CustomerStatu,
            PaymentTypeCode = RetailInvoice.PaymentType,
            CouponCode = CouponCode,
            SalesChannelCode = "Retail"
        };

        foreach (var line in RetailInvoice.SaleLines.Where(x =>
            x.ProductId.HasValue && (x.Quantity ?? 0m) > 0 && (x.UnitPrice ?? 0m) > 0))
        {
            var product = productsById?.GetValueOrDefault(line.ProductId!.Value);
            // These Guids exist only for this calculation. The same values later appear as
            // SourceLineId in the persisted usage items.
            var lineId = Guid.NewGuid();
            lineIdMap[lineId] = line;

            request.Lines.Add(new CampaignCalculationLine
            {
                SourceLineId = lineId,
                ProductId = line.ProductId,
                ProductGroupId = product?.ProductGroupId,
                ProductBrandId = product?.ProductBrandId,
                Quantity = line.Quantity ?? 0m,
                UnitPrice = line.UnitPrice ?? 0m
            });
        }

        var response = await calculationService.CalculateAsync(request);
        // On failure nothing is changed on the lines, and only the service message is shown.
        if (!response.IsSuccess || response.Data is null)
        {
            OnNotify(response.Message, MessageTypes.Warning);
            return;
        }

        var result = response.Data;
        // Actions from all campaigns are flattened into one list. An empty list ends the operation
        // with an information message.
        var actions = result?.Campaigns.SelectMany(x => x.Actions).ToList() ?? new List<CampaignCalculationActionResult>();
        if (actions.Count == 0)
        {
            OnNotify(L["Campaign_NoApplicableCampaignFound"], MessageTypes.Information);
            return;
        }

        // A line's new DiscountAmount is its original amount plus every action naming it. For an
        // original 5 with actions of 3 and 2, the line gets 10. The loop visits that line once per
        // action, but each pass computes the same 10, because TryAdd keeps the first original.
        foreach (var action in actions.Where(x => x.SourceLineId.HasValue))
        {
            if (!lineIdMap.TryGetValue(action.SourceLineId!.Value, out var line))
                continue;

            campaignOriginalDiscountAmounts.TryAdd(line, line.DiscountAmount);
            line.DiscountAmount = (campaignOriginalDiscountAmounts[line] ?? 0m) + actions
                .Where(x => x.SourceLineId == action.SourceLineId)
                .Sum(x => x.DiscountAmount);
        }

        // TotalDiscountAmount is added to the document discount only when no action names a line;
        // otherwise the discount is carried on the lines. For example, with an original 0 and no
        // line actions, a total of 15 gives Discount 15.
        var addedGiftLineCount = AddCampaignGiftLines(actions, productsById);
        RetailInvoice.Discount = (campaignOriginalDocumentDiscount ?? 0m) +
            (actions.Any(x => x.SourceLineId.HasValue) ? 0m : result!.TotalDiscountAmount);
        RetailInvoice.RecalculateTotals();
        // Kept so that PersistCampaignUsageAsync can record it once the invoice is saved.
        pendingCampaignCalculationResult = result;

        // The gift message is shown only when gifts were added and there is no money discount;
        // otherwise the message shows the total discount amount.
        OnNotify(addedGiftLineCount > 0 && result!.TotalDiscountAmount <= 0
                ? string.Format(L["Campaign_GiftProductApplied"], addedGiftLineCount)
                : string.Format(L["Campaign_AppliedToInvoice"], result!.TotalDiscountAmount),
            MessageTypes.Success);
    }

    /// <summary>
    /// Gift quantities are summed per gift product, so two actions giving the same product 1 and 2
    /// units make one line of 3. Products missing from the cached dictionary are skipped and not
    /// counted. Each gift line has price 0 and the remark "Campaign gift", and is tracked for
    /// removal. Adding it fires the collection handler, which saves the cart.
    /// </summary>
    private int AddCampaignGiftLines(
        IEnumerable<CampaignCalculationActionResult> actions,
        IReadOnlyDictionary<Guid, ProductDto>? products)
    {
        var giftLines = actions
            .Where(x => x.GiftProductId.HasValue && x.GiftQuantity > 0)
            .GroupBy(x => x.GiftProductId!.Value)
            .Select(x => new
            {
                ProductId = x.Key,
                Quantity = x.Sum(y => y.GiftQuantity)
            });

        var addedLineCount = 0;
        foreach (var gift in giftLines)
        {
            var product = products?.GetValueOrDefault(gift.ProductId);
            if (product is null)
                continue;

            var giftLine = new RetailSalesLineItem
            {
                Barcode = product.BarcodeNumber,
                ProductCode = product.ProductCode,
                ProductName = product.ProductName,
                ProductId = product.Id,
                UnitType = product.UnitType,
                Vat = product.Vat is null ? null : Convert.ToDecimal(product.Vat.Value),
                Quantity = gift.Quantity,
                UnitPrice = 0m,
                Remark = "Campaign gift"
            };

            RetailInvoice.SaleLines.Add(giftLine);
            campaignGiftProductLines.Add(giftLine);
            addedLineCount++;
        }

        return addedLineCount;
    }

    /// <summary>
    /// Undoes a campaign in reverse: line discounts go back to their recorded values, gift lines
    /// are removed, and the document discount is restored if one was recorded. The undo data and
    /// pending result are then reset. With nothing applied, only RecalculateTotals has an effect.
    /// </summary>
    private void ClearAppliedCampaignEffects()
    {
        foreach (var item in campaignOriginalDiscountAmounts)
            item.Key.DiscountAmount = item.Value;

        campaignOriginalDiscountAmounts.Clear();

        foreach (var giftLine in campaignGiftProductLines)
            RetailInvoice.SaleLines.Remove(giftLine);

        campaignGiftProductLines.Clear();

        if (campaignOriginalDocumentDiscount.HasValue)
            RetailInvoice.Discount = campaignOriginalDocumentDiscount;

        campaignOriginalDocumentDiscount = null;
        pendingCampaignCalculationResult = null;
        RetailInvoice.RecalculateTotals();
    }

    /// <summary>
    /// A blacklisted customer stops the sale, while a graylisted one only gets a warning. After a
    /// successful save, campaign usage is written and the installment plan is offered before the
    /// invoice is reset, because they read CouponCode and SaleLines. A failed save returns early
    /// and leaves the cart as it was.
    /// </summary>
    private async Task OnCompleteSaleAsync()
    {
        try
        {
            if (RetailInvoice.SaleLines.Count == 0)
            {
                OnNotify(L["RetailSale_NoLines"], MessageTypes.Warning);
                return;
            }

            if (!RetailInvoice.CustomerId.HasValue || RetailInvoice.CustomerId.Value == Guid.Empty)
            {
                OnNotify(L["RetailSale_NoCustomer"], MessageTypes.Warning);
                return;
            }

            // Check customer status for complete sale as well
            var customer = GetCachedCustomer(RetailInvoice.CustomerId);
            if (customer?.CustomerStatu == "InBlackList")
            {
                OnNotify(L["RetailSale_BlackListWarning"], MessageTypes.Error);
                return;
            }
            else if (customer?.CustomerStatu == "InGrayList")
            {
                OnNotify(L["RetailSale_GrayListWarning"], MessageTypes.Warning);
            }

            // Totals are recalculated just before saving, so the service receives current amounts.
            RetailInvoice.RecalculateTotals();

            var response = await HostManager.GetRequiredService<IRetailSalesAppService>()!.SaveInvoiceAsync(RetailInvoice);

            if (!response.IsSuccess)
            {
                OnNotify(response.Message ?? L["RetailSale_SaveFailed"], MessageTypes.Error);
                return;
            }

            var savedInvoice = response.Data!;
            await PersistCampaignUsageAsync(savedInvoice);
            await TryOfferInstallmentPlanAsync(savedInvoice);

            ShowPaymentSummaryOnCustomerDisplay();
            await OpenCashDrawerAsync();

            OnNotify(L["RetailSale_SaveSuccess"], MessageTypes.Success);

            // Resets the invoice for the next sale and restores the default customer. If these
            // changes raise PropertyChanged, they rewrite the cart file, which
            // DeleteCurrentCartFile removes right after, so the next load of this cart starts from
            // the default snapshot.
            RetailInvoice.ClearSale();
            RetailInvoice.Discount = 0m;
            RetailInvoice.Cash = 0m;
            RetailInvoice.CreditCard = 0m;
            RetailInvoice.DocumentNumber = null;
            RetailInvoice.InvoiceNumber = null;
            RetailInvoice.Remark = null;
            RetailInvoice.CouponCode = null;
            RetailInvoice.TransactionDate = DateTime.Now;
            RetailInvoice.CustomerId = defaultRetailCustomerId;
            RetailInvoice.CustomerName = defaultRetailCustomerName;

            DeleteCurrentCartFile();
            SetIsDirty(false);
        }
        catch (Exception e)
        {
            OnNotify(e.Message, MessageTypes.Error);
        }
    }

    /// <summary>
    /// Does nothing when no campaign result is pending or the saved id is an empty Guid. Each
    /// action of each campaign becomes one usage item. The SourceLineId values are the temporary
    /// Guids from OnApplyCampaignAsync. A persist failure only warns, and the pending result is
    /// cleared either way.
    /// </summary>
    private async Task PersistCampaignUsageAsync(RetailInvoiceSaveResult? invoice)
    {
        if (pendingCampaignCalculationResult?.Campaigns is null ||
            pendingCampaignCalculationResult.Campaigns.Count == 0 ||
            invoice?.Id == Guid.Empty)
            return;

        var request = new CampaignUsagePersistenceRequest
        {
            SourceTypeCode = invoice!.ReceiptType,
            SourceId = CreateCampaignSourceId(invoice.ReceiptType, invoice.Id),
            CustomerId = invoice.CustomerId == Guid.Empty ? null : invoice.CustomerId,
            CouponCode = CouponCode,
            UsageDate = invoice.TransactionDate ?? DateTime.Now,
            AppliedByUserId = GetCurrentUserId()
        };

        foreach (var campaign in pendingCampaignCalculationResult.Campaigns)
        {
            foreach (var action in campaign.Actions)
            {
                request.Items.Add(new CampaignUsagePersistenceItem
                {
                    CampaignId = campaign.CampaignId,
                    CampaignCode = campaign.CampaignCode,
                    CampaignName = campaign.CampaignName,
                    SourceLineId = action.SourceLineId,
                    DiscountAmount = action.DiscountAmount,
                    GiftProductId = action.GiftProductId
                });
            }
        }

        var persistResponse = await HostManager.GetRequiredService<ICampaignUsagePersistenceService>()!
            .ReplaceUsagesAsync(request);

        if (!persistResponse.IsSuccess)
            OnNotify(persistResponse.Message, MessageTypes.Warning);

        pendingCampaignCalculationResult = null;
    }

    /// <summary>
    /// Hashes "type:id" as UTF-8 with MD5 and turns the 16-byte hash into a Guid. The same receipt
    /// type and invoice id always give the same Guid, so ReplaceUsagesAsync receives a stable key
    /// for an invoice.
    /// </summary>
    private static Guid CreateCampaignSourceId(string? sourceTypeCode, Guid sourceId)
    {
        var payload = $"{sourceTypeCode}:{sourceId}";
        var hash = System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(payload));
        return new Guid(hash);
    }

    /// <summary>
    /// Returns the current user's "Id" property only when it is stored as a Guid. A missing key or
    /// any other type gives null.
    /// </summary>
    private static Guid? GetCurrentUserId()
    {
        return HostManager.GetRequiredService<ICurrentUser>()!.Properties.TryGetValue("Id", out var value) &&
               value is Guid userId
            ? userId
            : null;
    }

    /// <summary>
    /// Runs only for a saved invoice with a non-empty customer. It asks the service whether any
    /// installment rule matches the sold product ids on the transaction date, using the date part
    /// only. If the user answers Yes, it opens the plan editor pre-filled with source type, invoice
    /// id and customer id. It reads RetailInvoice.SaleLines, so it must run before the invoice is
    /// cleared.
    /// </summary>
    private async Task TryOfferInstallmentPlanAsync(RetailInvoiceSaveResult? invoice)
    {
        if (invoice is null || invoice.CustomerId == Guid.Empty)
            return;

        try
        {
            var transactionDate = invoice.TransactionDate?.Date ?? DateTime.Today;
            var productIds = RetailInvoice.SaleLines
                .Select(line => line.ProductId);

            var ruleResponse = await HostManager
                .GetRequiredService<IRetailSalesAppService>()!
                .HasMatchingInstallmentRuleAsync(productIds, transactionDate);

            if (!ruleResponse.IsSuccess || !ruleResponse.Data)
                return;

            var messageBoxService = HostManager.GetRequiredService<IMessageBoxService>()!;
            var message = L["InstallmentPlan_Offer"];
            var title = L["InstallmentPlan_OfferTitle"];
            var result = messageBoxService.ShowMessage(message, title, MessageButton.YesNo, MessageIcon.Question);

            if (result != MessageResult.Yes)
                return;

            await AppCommands.ShowCreateView(
                "AddOrEditInstallmentPlan",
                onSetModelParameters: (model, _) =>
                {
                    var values = new System.Dynamic.ExpandoObject();
                    values.TryAdd("SourceType", "Retail");
                    values.TryAdd("SourceId", invoice.Id);
                    values.TryAdd("CustomerId", invoice.CustomerId);

                    return Task.FromResult(values);
                });
        }
        catch
        {
            // Taksit planı önerisi kritik değildir, hata akışı engellenmez.
        }
    }

    /// <summary>
    /// Removes the open cart's file after a completed sale. Missing files and delete errors are
    /// ignored.
    /// </summary>
    private void DeleteCurrentCartFile()
    {
        try
        {
            var filePath = GetCartFilePath(currentCartNumber);
            if (File.Exists(filePath))
                File.Delete(filePath);
        }
        catch
        {
            // ignore
        }
    }

    /// <summary>
    /// Shows the selected line, which the add and decrease paths set to the line they just changed.
    /// Quantity is cut to an int, so 2.75 shows as 2. The currency code is fixed at "TL". The call
    /// is not awaited, so display delays never hold up the UI.
    /// </summary>
    private void ShowLastLineOnCustomerDisplay()
    {
        var line = RetailInvoice.SelectedLine;
        if (line is null)
        {
            ResetCustomerDisplayToWelcome();
            return;
        }

        var item = new Obmerio.Devices.CustomerDisplay.Models.CustomerDisplayBasketItem(
            line.ProductName ?? string.Empty,
            (int)(line.Quantity ?? 1m),
            line.UnitPrice ?? 0m,
            line.Total ?? 0m,
            "TL");

        _ = RunOnCustomerDisplayAsync(svc => svc.ShowBasketItemAsync(GetCustomerDisplayDevice(), item));
    }

    /// <summary>
    /// The paid amount is cash plus card. For a GrandTotal of 100 with 60 cash and 40 card, the
    /// display shows 100 of 100 paid.
    /// </summary>
    private void ShowPaymentSummaryOnCustomerDisplay()
    {
        var summary = new Obmerio.Devices.CustomerDisplay.Models.CustomerDisplayPaymentSummary(
            RetailInvoice.GrandTotal ?? 0m,
            (RetailInvoice.Cash ?? 0m) + (RetailInvoice.CreditCard ?? 0m),
            null,
            "TL");

        _ = RunOnCustomerDisplayAsync(svc => svc.ShowPaymentSummaryAsync(GetCustomerDisplayDevice(), summary));
    }

    private void ResetCustomerDisplayToWelcome()
    {
        _ = RunOnCustomerDisplayAsync(svc => svc.ResetToWelcomeAsync(GetCustomerDisplayDevice()));
    }

    /// <summary>
    /// GetService can return null when no display device is registered. RunOnCustomerDisplayAsync
    /// checks for that before using the device.
    /// </summary>
    private ICustomerDisplayDevice GetCustomerDisplayDevice() =>
        HostManager.GetService<ICustomerDisplayDevice>()!;

    /// <summary>
    /// Every display call goes through here. It does nothing when no device is registered and
    /// swallows all exceptions, which the callers rely on since they do not await it.
    /// </summary>
    private async Task RunOnCustomerDisplayAsync(
        Func<CustomerDisplayIntegrationService, ValueTask<Obmerio.Devices.CustomerDisplay.Models.CustomerDisplayOperationResult>> action)
    {
        try
        {
            var device = GetCustomerDisplayDevice();
            if (device is null)
                return;

            var svc = HostManager.GetRequiredService<CustomerDisplayIntegrationService>()!;
            await action(svc).ConfigureAwait(false);
        }
        catch
        {
            // Display issues are non-critical and must not block the sale.
        }
    }

    /// <summary>
    /// Does nothing unless the drawer is enabled with a port name and the factory is registered. A
    /// drawer is created from the port and baud options on every sale, with a new operation context
    /// holding a random id, the current time and the machine name. Errors are swallowed.
    /// </summary>
    private async Task OpenCashDrawerAsync()
    {
        if (!cashDrawerEnabled || string.IsNullOrWhiteSpace(cashDrawerPortName))
            return;

        try
        {
            var factory = HostManager.GetService<GenericCashDrawerDeviceFactory>();
            if (factory is null)
                return;

            var options = new Dictionary<string, string?>
            {
                ["PortName"] = cashDrawerPortName,
                ["BaudRate"] = cashDrawerBaudRate.ToString()
            };

            var drawer = factory.Create(options);
            var integration = HostManager.GetRequiredService<CashDrawerIntegrationService>()!;
            var ctx = new CashDrawerOperationContext(Guid.NewGuid(), DateTimeOffset.Now, Environment.MachineName, string.Empty);
            await integration.OpenAsync(drawer, ctx).ConfigureAwait(false);
        }
        catch
        {
            // Cash drawer issues are non-critical and must not block the sale.
        }
    }

    /// <summary>
    /// Starts only when the reader is enabled and has a port name. The loop runs on the thread pool
    /// and stops through barcodeReaderCts.
    /// </summary>
    private void StartBarcodeReaderLoop()
    {
        if (!barcodeReaderEnabled || string.IsNullOrWhiteSpace(barcodeReaderPortName))
            return;

        barcodeReaderCts = new CancellationTokenSource();
        var cancellationToken = barcodeReaderCts.Token;
        _ = Task.Run(() => BarcodeReaderLoopAsync(cancellationToken), cancellationToken);
    }

    /// <summary>
    /// Cancels the loop, disposes the token source and clears the field. Calling it when no loop is
    /// running does nothing.
    /// </summary>
    private void StopBarcodeReaderLoop()
    {
        barcodeReaderCts?.Cancel();
        barcodeReaderCts?.Dispose();
        barcodeReaderCts = null;
    }

    /// <summary>
    /// Connects once, then reads until cancellation. Each successful non-blank scan is sent to the
    /// UI dispatcher and awaited, so scans are handled in order and on the thread that owns the
    /// bound collections. Any error ends the loop without reconnecting. Disconnect uses
    /// CancellationToken.None because the loop token may already be cancelled.
    /// </summary>
    private async Task BarcodeReaderLoopAsync(CancellationToken cancellationToken)
    {
        var factory = HostManager.GetService<GenericBarcodeReaderDeviceFactory>();
        if (factory is null)
            return;

        var options = new Dictionary<string, string?>
        {
            ["PortName"] = barcodeReaderPortName,
            ["BaudRate"] = barcodeReaderBaudRate.ToString()
        };

        var device = factory.Create(options);
        try
        {
            await device.ConnectAsync(cancellationToken).ConfigureAwait(false);

            while (!cancellationToken.IsCancellationRequested)
            {
                var result = await device.ReadAsync(cancellationToken).ConfigureAwait(false);
                if (result.IsSuccess && !string.IsNullOrWhiteSpace(result.Barcode))
                {
                    await System.Windows.Application.Current.Dispatcher.InvokeAsync(() => ProcessBarcode(result.Barcode));
                }
            }
        }
        catch (OperationCanceledException)
        {
            // normal cancellation
        }
        catch
        {
            // Port opening issues must not crash the app
        }
        finally
        {
            try { await device.DisconnectAsync(CancellationToken.None).ConfigureAwait(false); } catch { }
        }
    }

    /// <summary>
    /// Returns null when the id is null, the "CustomersById" cache is missing, or the customer is
    /// not in it.
    /// </summary>
    private CustomerDto? GetCachedCustomer(Guid? customerId)
    {
        var customers = dataCache.Get<Dictionary<Guid, CustomerDto>>("CustomersById");
        return customerId is not null && customers is not null
            ? customers.GetValueOrDefault(customerId.Value)
            : null;
    }

    /// <summary>
    /// A scan is dropped when the barcode cache is missing. An unknown barcode is placed in
    /// BarcodeOrSearchText so the user can see or search it. A known one is turned into a product
    /// item priced from Price1 and sent through the normal add path, after which the search text is
    /// cleared.
    /// </summary>
    private void ProcessBarcode(string barcode)
    {
        var productsByBarcode = dataCache.Get<Dictionary<string, ProductDto>>("ProductsByBarcodeIgnoreCase");
        if (productsByBarcode is null) return;
        productsByBarcode.TryGetValue(barcode, out var product);

        if (product is null)
        {
            BarcodeOrSearchText = barcode;
            return;
        }

        var retailProduct = new RetailSalesProductItem
        {
            Id = product.Id,
            ProductName = product.ProductName,
            ProductCode = product.ProductCode,
            Barcode = product.BarcodeNumber,
            Price = product.Price1 ?? 0m,
            Vat = product.Vat ?? 0m,
            UnitType = product.UnitType
        };

        AddOrIncreaseSaleLine(retailProduct);
        ShowLastLineOnCustomerDisplay();
        BarcodeOrSearchText = string.Empty;
    }

    /// <summary>
    /// The cart is saved first, while the invoice and its lines are still intact. Then the display
    /// is reset, the reader stopped, handlers detached and the child view models disposed.
    /// </summary>
    public override void Dispose()
    {
        SaveCurrentCart();

        ResetCustomerDisplayToWelcome();
        StopBarcodeReaderLoop();

        RetailInvoice.PropertyChanged -= OnRetailInvoicePropertyChanged;
        RetailInvoice.SaleLines.CollectionChanged -= OnRetailInvoiceSaleLinesCollectionChanged;

        foreach (var line in RetailInvoice.SaleLines)
            line.PropertyChanged -= OnRetailInvoiceSaleLinePropertyChanged;

        ProductGroupsViewModel.RetailProductDecreased -= OnDecreaseRetailProduct;
        ProductGroupsViewModel.RetailProductSelected -= OnSelectRetailProduct;
        ProductGroupsViewModel.Dispose();

        RetailInvoice.Dispose();
        base.Dispose();
    }

    /// <summary>
    /// Flat, serializable copy of the invoice fields stored in each cart file. Only CreateSnapshot,
    /// CreateDefaultSnapshot and ApplySnapshot use it.
    /// </summary>
    private sealed class RetailInvoiceSnapshot
    {
        public DateTime? TransactionDate { get; set; }
        public string? ReceiptType { get; set; }
        public string? UserName { get; set; }
        public Guid? CustomerId { get; set; }
        public string? CustomerName { get; set; }
        public string? PaymentType { get; set; }
        public string? PriceDisplayType { get; set; }
        public decimal? Total { get; set; }
        public decimal? Discount { get; set; }
        public decimal? GrandTotal { get; set; }
        public string? DocumentNumber { get; set; }
        public string? InvoiceNumber { get; set; }
        public string? Remark { get; set; }
        public Guid? CaseDefinitionId { get; set; }
        public string? SellerName { get; set; }
        public decimal? RowDiscount { get; set; }
        public decimal? Tax { get; set; }
        public decimal? Cash { get; set; }
        public decimal? CreditCard { get; set; }
        public decimal? OnCredit { get; set; }
        public Guid? CaseDefinitionId2 { get; set; }
        public DateTime? MaturityDate { get; set; }
        public DateTime? ShipmentDate { get; set; }
        public string? ShipmentStatus { get; set; }
        public string? ShipmentRemark { get; set; }
        public string? CouponCode { get; set; }
        public List<RetailSalesLineItemSnapshot> SaleLines { get; set; } = new();
    }

    /// <summary>
    /// Per-line part of a cart file. CreateSnapshot fills its numeric values with 0 in place of
    /// null.
    /// </summary>
    private sealed class RetailSalesLineItemSnapshot
    {
        public string? Barcode { get; set; }
        public string? ProductCode { get; set; }
        public string? ProductName { get; set; }
        public Guid? ProductId { get; set; }
        public string? UnitType { get; set; }
        public decimal? UnitPrice { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? Vat { get; set; }
        public decimal? VatAmount { get; set; }
        public decimal? VatBase { get; set; }
        public decimal? Discount { get; set; }
        public decimal? DiscountAmount { get; set; }
        public decimal? SubTotal { get; set; }
        public decimal? Total { get; set; }
        public string? Remark { get; set; }
    }
}
