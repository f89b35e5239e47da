/*
 * Edits a stock document in a dialog, keeping one detail row per product that can come from a
 * barcode scan, the multi-select product picker or the product search. InitializeAsync loads the
 * usable warehouses, hooks the detail collection and each row's change events, and reloads
 * warehouse balances whenever the document type or warehouse changes. A row that is added, or
 * whose product changes, takes its current quantity from the shared currentBalances field and its
 * unit price from the cached product buy price. Unsaved rows also copy the current quantity into
 * the system quantity. The handlers read Model, so they depend on InitializeAsync having run
 * first.
 */
using DevExpress.Mvvm;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.StockDocuments;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseStocks;
using Obmerio.ZalnoRen.Lite.Warehouse.Wpf.Validators;
using Obmerio.Wpf.ViewModels;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Wpf.ViewModels;

/// <summary>
/// Works with UpdateStockDocumentInput as its model type and saves through the base edit view model
/// and IStockDocumentAppService.
/// </summary>
public class EditStockDocumentViewModel
    : EditViewModel<Guid, CreateStockDocumentInput, UpdateStockDocumentInput, StockDocumentDto, IStockDocumentAppService>
{
    private readonly IWarehouseDefinitionAppService warehouseDefinitionAppService;
    private readonly IWarehouseStockAppService warehouseStockAppService;
    /// <summary>
    /// Maps product id to balance quantity for the selected warehouse. RefreshCurrentBalancesAsync
    /// replaces it whole, and it stays empty unless the document is a stock count with a warehouse
    /// chosen.
    /// </summary>
    private Dictionary<Guid, decimal> currentBalances = new();
    private StockDocumentDetailDto? selectedDetail;
    private bool isProductSelectorOpen;
    /// <summary>
    /// Guards AddSelectedProductsAsync so that a second call made while one is still running
    /// returns at once.
    /// </summary>
    private bool isAddingSelectedProducts;
    private string? barcodeText;
    /// <summary>
    /// Kullanılabilir depo listesi.
    /// </summary>
    public ObservableCollection<WarehouseDefinitionDto> Warehouses { get; } = [];

    /// <summary>
    /// Stok belgesi detay ürün arama view modeli.
    /// </summary>
    public IProductSearchViewModel ProductSearchViewModel { get; }

    /// <summary>
    /// Çok seçimli ürün seçici dialogunu hazırlar.
    /// </summary>
    public IAsyncCommand SelectProductsCommand { get; }

    /// <summary>
    /// Barkod okutulduktan sonra ürünü detay satırına ekler.
    /// </summary>
    public IAsyncCommand AddProductCommand { get; }

    /// <summary>
    /// Seçili detay satırını siler.
    /// </summary>
    public IAsyncCommand RemoveSelectedRowCommand { get; }

    /// <summary>
    /// Grid üzerinde seçili olan detay satırı.
    /// </summary>
    public StockDocumentDetailDto? SelectedDetail
    {
        get => selectedDetail;
        set => SetProperty(ref selectedDetail, value);
    }

    /// <summary>
    /// Barkod okutma veya manuel giriş alanındaki geçici metin.
    /// </summary>
    public string? BarcodeText
    {
        get => barcodeText;
        set => SetProperty(ref barcodeText, value);
    }

    /// <summary>
    /// Ürün seçici dialogunun açık olup olmadığı.
    /// </summary>
    public bool IsProductSelectorOpen
    {
        get => isProductSelectorOpen;
        set => SetProperty(ref isProductSelectorOpen, value);
    }

    /// <summary>
    /// Ürün seçici başlangıç seçimleri için mevcut dökümandaki ürünler.
    /// </summary>
    public IEnumerable<Guid> SelectedProductIds => Model?.StockDocumentDetails.Select(detail => detail.ProductId) ?? Array.Empty<Guid>();

    /// <summary>
    /// Grid column headers, localized through L on each read.
    /// </summary>
    public string LookupPrice1Header => L["Price1"];
    public string LookupPrice2Header => L["Price2"];
    public string LookupPrice3Header => L["Price3"];
    public string LookupPrice4Header => L["Price4"];
    public string LookupPrice5Header => L["Price5"];
    public string LookupBuyPriceHeader => L["BuyPrice"];

    /// <summary>
    /// Hedef depo; yalnızca depolar arası transfer belgelerinde seçilebilir.
    /// </summary>
    public bool IsTargetWarehouseEnabled => Model?.DocumentType == "WarehouseTransfer";

    /// <summary>
    /// Sayım belgeleri için miktar yerine sayılan ve eksik/fazla gibi alanlar gösterilir.
    /// </summary>
    public bool IsStockCount => Model?.DocumentType == "StockCount";

    /// <summary>
    /// Sayım belgelerinde Quantity kolonu gizlenir, CountedQuantity kolonu gösterilir.
    /// </summary>
    public bool IsQuantityVisible => !IsStockCount;

    /// <summary>
    /// Çeşitli giriş belgelerinde birim maliyet elle değiştirilebilir.
    /// </summary>
    public bool IsUnitCostEditable => Model?.DocumentType == "MiscellaneousReceipt";

    public EditStockDocumentViewModel(
        IStockDocumentAppService appService,
        IWarehouseDefinitionAppService warehouseDefinitionAppService,
        IWarehouseStockAppService warehouseStockAppService)
        : base(appService)
    {
        this.warehouseDefinitionAppService = warehouseDefinitionAppService;
        this.warehouseStockAppService = warehouseStockAppService;

        // The product search is resolved from the service container. Its AfterComplete callback
        // lets a product created from the search be put onto the selected row.
        ProductSearchViewModel = HostManager.GetRequiredService<IProductSearchViewModel>();
        ProductSearchViewModel.AfterComplete = OnProductCompleted;
        SelectProductsCommand = new AsyncCommand(OnSelectProducts);
        // Takes the scanned or typed barcode as its command parameter.
        AddProductCommand = new AsyncCommand<string?>(OnAddProduct);
        RemoveSelectedRowCommand = new AsyncCommand(OnRemoveSelectedRow);

        AddNewTitleResourceKey = "StockDocument_AddNewTitle";
        EditTitleResourceKey = "StockDocument_EditTitle";
        DuplicateTitleResourceKey = "StockDocument_DuplicateTitle";
        EditDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 620, Width = 900 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 620, Width = 900 };
    }

    public override async Task InitializeAsync()
    {
        // Runs first, because everything below reads Model.
        await base.InitializeAsync();

        var response = await warehouseDefinitionAppService.GetUsableWarehousesAsync();
        // If the call fails, the warehouse list is left as it was.
        if (response.TryGetData(out var warehouses))
        {
            Warehouses.Clear();
            foreach (var warehouse in warehouses)
                Warehouses.Add(warehouse);
        }

        // CollectionChanged reports only later additions, so rows already loaded are hooked here
        // one by one.
        Model.StockDocumentDetails.CollectionChanged += StockDocumentDetails_CollectionChanged;
        foreach (var detail in Model.StockDocumentDetails)
            detail.PropertyChanged += StockDocumentDetail_PropertyChanged;

        // A type change can turn balances on or off, and a warehouse change needs new balances, so
        // both trigger a refresh.
        Model.PropertyChanged += async (_, e) =>
        {
            if (e.PropertyName == nameof(StockDocumentDto.DocumentType))
            {
                // A target warehouse chosen for a transfer is cleared as soon as the type switches
                // to anything else.
                if (Model.DocumentType != "WarehouseTransfer")
                    Model.TargetWarehouseId = null;

                // These computed flags have no setters, so the view is told by hand that they may
                // have changed.
                RaisePropertyChanged(nameof(IsTargetWarehouseEnabled));
                RaisePropertyChanged(nameof(IsStockCount));
                RaisePropertyChanged(nameof(IsQuantityVisible));
                RaisePropertyChanged(nameof(IsUnitCostEditable));
                await RefreshCurrentBalancesAsync();
            }
            else if (e.PropertyName == nameof(UpdateStockDocumentInput.WarehouseId))
            {
                await RefreshCurrentBalancesAsync();
            }
        };
        // Loads the balances once for the document as opened.
        await RefreshCurrentBalancesAsync();

        (Model.ValidatorService as ValidatorService<UpdateStockDocumentInput>)!.Validator
            .RuleFor(x => x)
            .MustAsync((m, cancellation) => stockDocumentValidator.IsDocumentNumberUnique(m.DocumentNumber, m.Id))
            .WithMessage(L["StockDocument_DocumentNumber_UniqueValidation"]);
    }

    private async Task OnProductCompleted(object product)
    {
        // The cache is reloaded first, so the newly created product is found when the row's price
        // is looked up.
        await DataCache.ReLoad("Products");

        if (SelectedDetail is not null)
        {
            // Setting ProductId fires StockDocumentDetail_PropertyChanged, which refreshes the
            // row's balance and price. The Id member is read at run time through dynamic.
            SelectedDetail.ProductId = ((dynamic)product).Id;
        }
    }

    private Task OnSelectProducts()
    {
        // Lets the picker start with the products already on the document marked as selected.
        RaisePropertyChanged(nameof(SelectedProductIds));
        IsProductSelectorOpen = true;
        return Task.CompletedTask;
    }

    private async Task OnAddProduct(string? barcode)
    {
        if (string.IsNullOrWhiteSpace(barcode))
            return;

        // Trimmed so that stray whitespace around a scanned code does not stop an exact key lookup
        // in the cached barcode dictionary.
        barcode = barcode.Trim();
        var productByBarcode = DataCache.Get<Dictionary<string, ProductDto>>("ProductsByBarcode");
        var product = productByBarcode is not null && productByBarcode.TryGetValue(barcode, out var found) ? found : null;

        // Additional barcodes are searched only when the setting is exactly true. A missing
        // setting or a null value skips this step.
        if (product is null && ApplicationSettings?.GetPropertyValue<bool?>("Product_AllowAdditionalBarcodeNumbers") == true)
        {
            var productByAdditional = DataCache.Get<Dictionary<string, ProductDto>>("ProductsByAdditionalBarcode");
            if (productByAdditional is not null && productByAdditional.TryGetValue(barcode, out var additionalMatch))
                product = additionalMatch;
        }

        if (product is null)
        {
            OnNotify(L["ProductNotFoundByBarcodeMessage"], MessageTypes.Warning);
            return;
        }

        // A product that is already on the document is counted again instead of getting a second
        // row. Scanning the same barcode twice gives one row with quantity 2.
        var detail = Model.StockDocumentDetails.FirstOrDefault(item => item.ProductId == product.Id);
        if (detail is null)
        {
            detail = new StockDocumentDetailDto();
            // The new row is initialized before ProductId is set. Adding it fires
            // CollectionChanged, which sets its balance and price.
            await detail.InitializeAsync();
            detail.ProductId = product.Id;
            Model.StockDocumentDetails.Add(detail);
        }

        // On a stock count the counted quantity grows instead. A null CountedQuantity becomes 1,
        // and the next scan makes it 2.
        if (IsStockCount)
            detail.CountedQuantity = (detail.CountedQuantity ?? 0) + 1;
        else
            detail.Quantity = (detail.Quantity ?? 0) + 1;
        SelectedDetail = detail;
        // Cleared so the next scan starts from an empty field.
        BarcodeText = string.Empty;
    }

    private Task OnRemoveSelectedRow()
    {
        if (SelectedDetail is null)
        {
            OnNotify(L["SelectRecordForRemoveMessage"], MessageTypes.Warning);
            return Task.CompletedTask;
        }

        // Removing the row fires CollectionChanged, which unhooks its PropertyChanged handler.
        Model.StockDocumentDetails.Remove(SelectedDetail);
        SelectedDetail = null;
        return Task.CompletedTask;
    }

    public async Task AddSelectedProductsAsync(IEnumerable<ProductDto> products)
    {
        if (isAddingSelectedProducts)
            return;

        isAddingSelectedProducts = true;
        // The picker closes before the rows are added.
        IsProductSelectorOpen = false;

        try
        {
            // Removes duplicate products from the selection, keeping the first of each. For
            // example, [A, A, B] becomes [A, B].
            var uniqueProducts = products
                .GroupBy(product => product.Id)
                .Select(group => group.First())
                .ToList();

            foreach (var product in uniqueProducts)
            {
                // Products already on the document are skipped, not incremented.
                if (Model.StockDocumentDetails.Any(detail => detail.ProductId == product.Id))
                    continue;

                var detail = new StockDocumentDetailDto();
                await detail.InitializeAsync();

                // Checks again after the awaited InitializeAsync, so a row for this product added
                // in the meantime is not duplicated.
                if (!Model.StockDocumentDetails.Any(existingDetail => existingDetail.ProductId == product.Id))
                {
                    detail.ProductId = product.Id;
                    Model.StockDocumentDetails.Add(detail);
                }
            }
        }
        finally
        {
            // Clears the guard even if adding fails, so later calls are not blocked.
            isAddingSelectedProducts = false;
        }
    }

    private async Task RefreshCurrentBalancesAsync()
    {
        // Reset first, so documents that are not stock counts end up with every current quantity
        // set to 0.
        currentBalances = new Dictionary<Guid, decimal>();
        // Guid.Empty means no warehouse has been chosen yet.
        if (!IsStockCount || Model.WarehouseId == Guid.Empty)
        {
            UpdateDetailBalances();
            return;
        }

        var response = await warehouseStockAppService.GetBalancesAsync(Model.WarehouseId);
        if (response.TryGetData(out var balances))
        {
            // Balances without a product id are dropped. A duplicate product id in the response
            // makes ToDictionary throw.
            currentBalances = balances
                .Where(x => x.ProductId.HasValue)
                .ToDictionary(x => x.ProductId!.Value, x => x.BalanceQuantity);
        }

        // If the response failed, the dictionary is still empty, so every row gets 0.
        UpdateDetailBalances();
    }

    private void UpdateDetailBalances()
    {
        foreach (var detail in Model.StockDocumentDetails)
            SetCurrentQuantity(detail);
    }

    private void SetCurrentQuantity(StockDocumentDetailDto detail)
    {
        // On a stock count, a product with a warehouse balance of 12.5 gets CurrentQuantity 12.5.
        // A product with no balance, or any row on another document type, gets 0.
        detail.CurrentQuantity = IsStockCount && currentBalances.TryGetValue(detail.ProductId, out var balance)
            ? balance
            : 0;
    }

    private void StockDocumentDetails_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Removed rows are unhooked so that they no longer trigger price and balance updates.
        if (e.OldItems is not null)
        {
            foreach (var item in e.OldItems)
                ((StockDocumentDetailDto)item).PropertyChanged -= StockDocumentDetail_PropertyChanged;
        }

        if (e.NewItems is not null)
        {
            foreach (var detail in e.NewItems.Cast<StockDocumentDetailDto>())
            {
                detail.PropertyChanged += StockDocumentDetail_PropertyChanged;
                SetCurrentQuantity(detail);
                // An empty Id marks a row that has not been saved. Only such rows take the current
                // balance as their system quantity, while saved rows keep the stored value.
                if (detail.Id == Guid.Empty)
                    detail.SystemQuantity = detail.CurrentQuantity;
                // The buy price from the ProductsById cache overwrites any price the row had. It
                // falls back to 0 when the cache or the product is missing.
                detail.UnitPrice = DataCache.Get<Dictionary<Guid, ProductDto>>("ProductsById")?.GetValueOrDefault(detail.ProductId)?.BuyPrice ?? 0;
            }
        }
    }

    private void StockDocumentDetail_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a change of product needs a new balance and price. Quantity edits and other changes
        // are ignored here.
        if (e.PropertyName != nameof(StockDocumentDetailDto.ProductId)
            || sender is not StockDocumentDetailDto detail)
        {
            return;
        }

        SetCurrentQuantity(detail);
        // Applies the same rule as for a newly added row, so an unsaved row that changes product
        // gets a new system quantity.
        if (detail.Id == Guid.Empty)
            detail.SystemQuantity = detail.CurrentQuantity;
        detail.UnitPrice = DataCache.Get<Dictionary<Guid, ProductDto>>("ProductsById")?.GetValueOrDefault(detail.ProductId)?.BuyPrice ?? 0;
    }

    /// <summary>
    /// Stok belgesi iş kuralı validator'ü.
    /// </summary>
    private StockDocumentValidator stockDocumentValidator => new();
}
