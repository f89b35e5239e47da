/*
 * Backs the dialog for adding or editing an invoice, on top of the generic add-or-edit base class
 * that works with the invoice application service. The constructor creates the commands and stores
 * the model and row event handlers in fields, so the same delegate instances can later be attached
 * to the model and rows and removed again in DetachHandlers. When the shared data cache reports
 * new customers or products, the model's customer and each row's product are refreshed on the UI
 * thread without changing their dirty flags. Choosing products in the selector adds one new row
 * per product, then notifies the model and schedules a campaign refresh. Closing the view calls
 * Dispose.
 */
using Autofac;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Xpf;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;
using Obmerio.Wpf.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using DevExpress.Xpf.Grid;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public partial class AddOrEditInvoiceViewModel
    : AddOrEditViewModel<Guid, AddOrEditInvoiceDto, AddOrEditInvoiceDto, ListOfInvoiceDto, IInvoiceAppService>
{
    private bool isDisposed;
    private AddOrEditInvoiceDetailDto selectedRecord;
    private bool isProductSelectorOpen;
    private bool isTotalAdjustmentPopupOpen;
    private decimal? adjustedGrandTotal;
    /// <summary>
    /// Starts as "Lines", so IsLineTotalAdjustmentMethodSelected is true before the user picks
    /// anything.
    /// </summary>
    private string selectedTotalAdjustmentMethod = "Lines";
    /// <summary>
    /// Guards AddSelectedProductsAsync against running again while an earlier call is still
    /// awaiting row initialization.
    /// </summary>
    private bool isAddingSelectedProducts;
    private EventHandler<Guid?> customerChangedHandler;
    private TextEventHandler paymentTypeChangedHandler;
    private TextEventHandler receiptTypeChangedHandler;
    private PropertyChangedEventHandler propertyChangedHandler;
    private EventHandler<Guid?> invoiceDetailProductChangedHandler;
    private CampaignCalculationResult pendingCampaignCalculationResult;
    private readonly Dictionary<AddOrEditInvoiceDetailDto, decimal?> campaignOriginalDiscountAmounts = new();
    private readonly List<AddOrEditInvoiceDetailDto> campaignGiftProductRows = new();
    private readonly Dictionary<Guid, AddOrEditInvoiceDetailDto> invoiceDetailsByCampaignLineId = new();
    private int campaignRefreshVersion;
    private bool campaignUsageChanged;
    private decimal? campaignOriginalDocumentDiscount;
    private string couponCode;
    private SimpleMenuItem selectedProductBarcodeReportDocument;
    private SimpleMenuItem selectedReportDocument;
    private SimpleMenuItem selectedRetailReceiptReportDocument;
    private string barcodeText;
    private Guid? reportTemplatesFileGroup;
    private ObservableCollection<SimpleMenuItem> priceMenuItems;
    private int? lastRowHandle;

    /// <summary>
    /// These are expression-bodied, so each read calls HostManager.GetRequiredService again instead
    /// of caching the service.
    /// </summary>
    private IAdjustmentAppService adjustmentDataService => HostManager.GetRequiredService<IAdjustmentAppService>();
    private IFileAppService fileDataService => HostManager.GetRequiredService<IFileAppService>();
    private IProductAppService productDataService => HostManager.GetRequiredService<IProductAppService>();
    private IWarehouseDefinitionAppService warehouseDataService => HostManager.GetRequiredService<IWarehouseDefinitionAppService>();
    private ICustomerAppService customerDataService => HostManager.GetRequiredService<ICustomerAppService>();

    /// <summary>
    /// Unlike the service properties above, these are resolved once, when the instance is
    /// constructed.
    /// </summary>
    public ICustomerSearchViewModel CustomerSearchViewModel { get; } = HostManager.GetRequiredService<ICustomerSearchViewModel>();
    public IProductSearchViewModel ProductSearchViewModel { get; } = HostManager.GetRequiredService<IProductSearchViewModel>();

    public AddOrEditInvoiceViewModel(IInvoiceAppService invoiceReceiptAppService) : base(invoiceReceiptAppService)
    {
        AddNewTitleResourceKey = "Invoice_AddNewTitle";
        EditTitleResourceKey = "Invoice_EditTitle";
        DuplicateTitleResourceKey = "Invoice_DuplicateTitle";
        EditDialogOptions = new DialogOptions { Size = DialogSize.Maximized, Height = 740, Width = 1024 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Maximized, Height = 740, Width = 1024 };

        RemoveSelectedRowCommand = new AsyncCommand(OnRemoveSelectedRow);
        AddRowCommand = new AsyncCommand(OnAddRow);
        ProductDetailsCommand = new AsyncCommand(OnProductDetails);
        AddProductCommand = new AsyncCommand<string>(OnAddProduct);
        SelectProductsCommand = new AsyncCommand(OnSelectProducts);
        PrintBarcodeSelectedRowCommand = new AsyncCommand<string>(PrintBarcodes, CanPrintBarcodeSelectedRowCommand);
        ProductTransactionListCommand = new AsyncCommand(OnProductTransactionListCommand);
        // The command parameter is ignored when checking whether the command can run, so applying
        // and analyzing a campaign use the same CanApplyCampaign check.
        ApplyCampaignCommand = new AsyncCommand<CampaignCalculationCampaignResult>(OnApplyCampaignAsync, _ => CanApplyCampaign());
        AnalyzeCampaignCommand = new AsyncCommand(OnAnalyzeCampaignAsync, CanApplyCampaign);
        ApplyTotalAdjustmentCommand = new AsyncCommand(OnApplyTotalAdjustmentAsync);
        PrintInvoiceCommand = new AsyncCommand<string>(PrintReport, CanPrintInvoiceCommand);
        PrintRetailReceiptCommand = new AsyncCommand<string>(PrintRetailReceiptReport);
        InitNewRowCommand = new AsyncCommand<InitNewRowArgs>(OnInitNewRowCommand);
        AddingNewRowCommand = new AsyncCommand<NewRowArgs>(OnAddingNewRowCommand);
        DeleteSelected = new AsyncCommand<ValidateRowDeletionArgs>(OnDeleteSelected);

        // The model and row events are attached through these fields (SetEvents, new rows) and
        // detached through them again in DetachHandlers.
        customerChangedHandler = async (s, id) => await Model_CustomerChangedAsync(s, id);
        paymentTypeChangedHandler = Model_PaymentTypeChanged;
        receiptTypeChangedHandler = Model_ReceiptTypeChanged;
        propertyChangedHandler = Model_PropertyChanged;
        invoiceDetailProductChangedHandler = async (s, id) => await Model_ItemProductChanged(s, id);
        // These callbacks are set back to null in DetachHandlers.
        CustomerSearchViewModel.AfterComplete = async customer => await OnCustomerSelectedAsync(customer);
        ProductSearchViewModel.AfterComplete = async product => await MoveNextCell(product);
        // The data cache outlives this view model, so OnDataCachePropertyChanged checks isDisposed
        // before doing anything.
        DataCache.PropertyChanged += OnDataCachePropertyChanged;
        Closed += OnViewClosed;
    }

    #region Commands

    public IAsyncCommand RemoveSelectedRowCommand { get; }

    public IAsyncCommand AddRowCommand { get; }

    public IAsyncCommand ProductDetailsCommand { get; }

    public IAsyncCommand AddProductCommand { get; }

    public IAsyncCommand SelectProductsCommand { get; }

    public IAsyncCommand PrintBarcodeSelectedRowCommand { get; }

    public IAsyncCommand ProductTransactionListCommand { get; }

    public IAsyncCommand ApplyCampaignCommand { get; }

    public IAsyncCommand AnalyzeCampaignCommand { get; }

    public IAsyncCommand ApplyTotalAdjustmentCommand { get; }

    public IAsyncCommand PrintInvoiceCommand { get; }

    public IAsyncCommand PrintRetailReceiptCommand { get; }

    #endregion

    public string CouponCode
    {
        get => couponCode;
        set
        {
            // Trimming happens before the comparison, so "  AB12 " is stored as "AB12", and
            // setting "AB12" afterwards changes nothing and schedules no campaign refresh. A null
            // value stays null.
            var normalizedCouponCode = value?.Trim();
            if (couponCode == normalizedCouponCode)
            {
                return;
            }

            couponCode = normalizedCouponCode;
            OnPropertyChanged(nameof(CouponCode));
            ScheduleCampaignRefresh();
        }
    }

    public ObservableCollection<WarehouseDefinitionDto> Warehouses { get; } = new();

    public ObservableCollection<CampaignCalculationCampaignResult> ApplicableCampaigns { get; } = new();

    public ObservableCollection<CampaignUsageDto> AppliedCampaignUsages { get; } = new();

    #region Validation

    public AsyncCommand<InitNewRowArgs> InitNewRowCommand { get; }

    public AsyncCommand<NewRowArgs> AddingNewRowCommand { get; }

    public AsyncCommand<ValidateRowDeletionArgs> DeleteSelected { get; }

    #endregion


    public bool IsProductSelectorOpen
    {
        get => isProductSelectorOpen;
        set => SetProperty(ref isProductSelectorOpen, value);
    }

    public bool IsTotalAdjustmentPopupOpen
    {
        get => isTotalAdjustmentPopupOpen;
        set
        {
            // SetProperty returns false when the value does not change, so only the switch from
            // closed to open fills AdjustedGrandTotal with the current grand total. Opening the
            // popup while it is already open keeps the value the user has typed.
            if (!SetProperty(ref isTotalAdjustmentPopupOpen, value))
            {
                return;
            }

            if (value)
            {
                AdjustedGrandTotal = Model?.GrandTotal;
            }
        }
    }

    public decimal? AdjustedGrandTotal
    {
        get => adjustedGrandTotal;
        set => SetProperty(ref adjustedGrandTotal, value);
    }

    public string SelectedTotalAdjustmentMethod
    {
        get => selectedTotalAdjustmentMethod;
        set
        {
            if (!SetProperty(ref selectedTotalAdjustmentMethod, value))
            {
                return;
            }

            // The two boolean views are calculated from the method string, so both must be raised
            // whenever the string changes.
            OnPropertyChanged(nameof(IsInvoiceTotalAdjustmentMethodSelected));
            OnPropertyChanged(nameof(IsLineTotalAdjustmentMethodSelected));
        }
    }

    public bool IsInvoiceTotalAdjustmentMethodSelected
    {
        get => SelectedTotalAdjustmentMethod == "Invoice";
        set
        {
            // Setting false is ignored on purpose: choosing the other option through its setter is
            // what changes the selection, in the way radio buttons work.
            if (value)
            {
                SelectedTotalAdjustmentMethod = "Invoice";
            }
        }
    }

    public bool IsLineTotalAdjustmentMethodSelected
    {
        get => SelectedTotalAdjustmentMethod == "Lines";
        set
        {
            if (value)
            {
                SelectedTotalAdjustmentMethod = "Lines";
            }
        }
    }

    /// <summary>
    /// Evaluated lazily each time it is read. The null-conditional operator skips the whole chain
    /// when Model or InvoiceDetails is null, and the result is then an empty sequence.
    /// </summary>
    public IEnumerable<Guid> SelectedProductIds => Model?.InvoiceDetails
        ?.Where(detail => detail.ProductId.HasValue)
        .Select(detail => detail.ProductId!.Value)
        ?? Array.Empty<Guid>();

    /// <summary>
    /// False when Model is null or when the receipt type is any other string.
    /// </summary>
    public bool IsSalesDocument => Model?.ReceiptType is "SalesInvoice" or "TemporarySalesInvoice";


    private Task OnSelectProducts()
    {
        // Raised before the selector opens, so the selector gets the products already on the
        // invoice.
        RaisePropertyChanged(nameof(SelectedProductIds));
        IsProductSelectorOpen = true;
        return Task.CompletedTask;
    }

    public async Task AddSelectedProductsAsync(IEnumerable<ProductDto> products)
    {
        // Every row added by this method starts with a quantity of 1.
        int quantityToAdd = 1;
        if (isAddingSelectedProducts)
        {
            return;
        }

        isAddingSelectedProducts = true;
        IsProductSelectorOpen = false;
        try
        {
            // Keeps the first product for each Id, so the selection A, B, A becomes A, B.
            List<ProductDto> selectedProducts = products
                .GroupBy(product => product.Id)
                .Select(group => group.First())
                .ToList();

            foreach (var product in selectedProducts)
            {
                // A product already on the invoice is skipped rather than having its quantity
                // raised. This also catches rows added earlier in this same loop.
                if (Model.InvoiceDetails.Any(detail => detail.ProductId == product.Id))
                {
                    continue;
                }

                var newRow = new AddOrEditInvoiceDetailDto();
                await newRow.InitializeAsync();
                ConfigureDetailRowPriceDisplayMode(newRow);
                // The row is marked clean and dirty tracking is switched on before the product and
                // price assignments below.
                newRow.SetIsDirty(false);
                newRow.SetIsDirtyActive(true);
                // This is the same delegate instance that DetachHandlers removes from each row.
                newRow.ProductChanged += invoiceDetailProductChangedHandler;
                newRow.PropertyChanged += AddOrEditInvoiceDetailDto_PropertyChanged;
                // The product's price display flag is set to match the view model's VAT-included
                // setting before the product is placed on the row.
                product.UseVatIncludedPriceDisplay = UseVatIncludedPrices;
                newRow.Product = product;
                newRow.ProductId = product.Id;
                newRow.Quantity = quantityToAdd;
                // A missing VAT stays null on the row instead of turning into zero.
                newRow.Vat = product.Vat is null ? null : (decimal?)product.Vat.Value;
                newRow.Discount = 0;
                newRow.UnitType = product.UnitType;
                newRow.BuyPrice = product.BuyPrice;
                newRow.UnitPrice = GetDefaultUnitPrice(product);
                Model.InvoiceDetails.Add(newRow);
                // When several products are added, the last new row is the one left selected.
                SelectedRecord = newRow;
            }

            // Called once after the whole batch, even when every product was skipped.
            Model.NotifyInvoiceDetailsChanged();
            ScheduleCampaignRefresh();
        }
        finally
        {
            // Cleared in finally, so an exception from row initialization does not block later
            // additions.
            isAddingSelectedProducts = false;
        }
    }

    #region Methods

    private ProductDto GetCachedProduct(Guid? productId)
    {
        // Returns null when the id is null, when the cache has no "ProductsById" dictionary, or
        // when the id is not in it.
        var productsById = DataCache.Get<Dictionary<Guid, ProductDto>>("ProductsById");
        return productId is not null && productsById is not null && productsById.TryGetValue(productId.Value, out var product)
            ? product
            : null;
    }

    private CustomerDto GetCachedCustomer(Guid? customerId)
    {
        // Follows the same lookup rules as GetCachedProduct, using the "CustomersById" dictionary.
        var customersById = DataCache.Get<Dictionary<Guid, CustomerDto>>("CustomersById");
        return customerId is not null && customersById is not null && customersById.TryGetValue(customerId.Value, out var customer)
            ? customer
            : null;
    }

    private void OnViewClosed(object sender, EventArgs e) => Dispose();

    private void OnDataCachePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only customer and product cache updates matter here. Updates that arrive after disposal
        // or before a model is loaded are ignored.
        if (isDisposed || Model is null || e.PropertyName is not ("Customers" or "Products"))
        {
            return;
        }

        var dispatcher = System.Windows.Application.Current?.Dispatcher;
        // The cache can raise this event from a worker thread. In that case the handler posts
        // itself to the UI dispatcher and returns, and the guard above runs again there. When
        // there is no application dispatcher, the work runs inline.
        if (dispatcher is not null && !dispatcher.CheckAccess())
        {
            dispatcher.InvokeAsync(() => OnDataCachePropertyChanged(sender, e));
            return;
        }

        if (e.PropertyName == "Customers")
        {
            // The dirty flag is saved and restored so that reloading from the cache does not count
            // as a user edit.
            var isDirty = Model.IsDirty;
            Model.Customer = GetCachedCustomer(Model.CustomerId);
            Model.SetIsDirty(isDirty);
            NotifyCustomerStatusChanged();
            return;
        }

        if (e.PropertyName == "Products")
        {
            // A null detail collection is treated as empty.
            foreach (var invoiceDetail in Model.InvoiceDetails ?? new ObservableCollection<AddOrEditInvoiceDetailDto>())
            {
                var product = GetCachedProduct(invoiceDetail.ProductId);
                // A row whose product is not in the cache keeps its current Product object.
                if (product is null)
                {
                    continue;
                }

                var isDirty = invoiceDetail.IsDirty;
                invoiceDetail.Product = product;
                invoiceDetail.SetIsDirty(isDirty);
            }

            // The display mode and the price menu for the selected row are rebuilt because the
            // refreshed products may carry different prices.
            ConfigurePriceDisplayMode();
            SetPriceMenu(SelectedRecord?.Product);
        }
    }

    private void DetachHandlers()
    {
        // The handlers set up in the constructor include lambdas, so they can only be removed
        // through the exact delegate instances kept in these fields.
        if (Model is not null)
        {
            if (customerChangedHandler is not null)
            {
                Model.CustomerChanged -= customerChangedHandler;
            }
            if (paymentTypeChangedHandler is not null)
            {
                Model.PaymentTypeChanged -= paymentTypeChangedHandler;
            }
            if (receiptTypeChangedHandler is not null)
            {
                Model.ReceiptTypeChanged -= receiptTypeChangedHandler;
            }
            if (propertyChangedHandler is not null)
            {
                Model.PropertyChanged -= propertyChangedHandler;
            }
        }

        if (CustomerSearchViewModel is not null)
        {
            CustomerSearchViewModel.AfterComplete = null;
        }

        if (ProductSearchViewModel is not null)
        {
            // BeforeExecute is cleared together with AfterComplete, so no search callback still
            // points at this instance.
            ProductSearchViewModel.BeforeExecute = null;
            ProductSearchViewModel.AfterComplete = null;
        }

        if (Model?.InvoiceDetails is not null)
        {
            foreach (var invoiceDetail in Model.InvoiceDetails)
            {
                if (invoiceDetail is not null)
                {
                    if (invoiceDetailProductChangedHandler is not null)
                    {
                        invoiceDetail.ProductChanged -= invoiceDetailProductChangedHandler;
                    }
                    // Removing a method-group handler works without a stored field, because
                    // delegates with the same target and method count as equal.
                    invoiceDetail.PropertyChanged -= AddOrEditInvoiceDetailDto_PropertyChanged;
                }
            }
        }

        // Once the fields are null, a second call skips the model unsubscriptions because of the
        // null checks. The per-row PropertyChanged removal still runs, but removing a handler that
        // is not attached has no effect.
        customerChangedHandler = null;
        paymentTypeChangedHandler = null;
        receiptTypeChangedHandler = null;
        propertyChangedHandler = null;
        invoiceDetailProductChangedHandler = null;
    }

    #endregion
}
