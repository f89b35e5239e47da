/*
 * Backs a dialog for creating, editing or duplicating a stock document and its product rows,
 * working against the stock document, warehouse definition and warehouse stock services.
 * InitializeAsync runs the base setup first, loads the warehouse list and subscribes to the model
 * and its detail collection; every later reaction depends on those subscriptions. Rows come from
 * barcode scans, the product selector or manual entry. When a row is added or its product changes,
 * it gets a balance and a buy price from cached product data. For stock count documents, balances
 * come from the chosen warehouse and are refreshed whenever the document type or warehouse
 * changes.
 */
using DevExpress.Mvvm;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.StockDocuments;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseStocks;
using Obmerio.ZalnoRen.Lite.Warehouse.Wpf.Validators;
using Obmerio.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Wpf.ViewModels
{
    /// <summary>
    /// Adds stock-document-specific behaviour on top of the generic add/edit view model, keyed by
    /// Guid and saved through IStockDocumentAppService.
    /// </summary>
    public class AddStockDocumentViewModel
        : AddViewModel<Guid,
            CreateStockDocumentInput, UpdateStockDocumentInput, StockDocumentDto,
            IStockDocumentAppService>
    {
        private readonly IWarehouseDefinitionAppService warehouseDefinitionAppService;
        private readonly IWarehouseStockAppService warehouseStockAppService;
        /// <summary>
        /// Maps product id to balance quantity in the selected warehouse. Each refresh replaces the
        /// whole dictionary, and it stays empty unless the document is a stock count with a
        /// warehouse chosen.
        /// </summary>
        private Dictionary<Guid, decimal> currentBalances = new Dictionary<Guid, decimal>();
        private StockDocumentDetailDto selectedDetail;
        private bool isProductSelectorOpen;
        /// <summary>
        /// Guards AddSelectedProductsAsync against running again while a previous call is still
        /// awaiting row initialisation.
        /// </summary>
        private bool isAddingSelectedProducts;
        private string barcodeText;

        public ObservableCollection<WarehouseDefinitionDto> Warehouses { get; }
        public IProductSearchViewModel ProductSearchViewModel { get; }
        public IAsyncCommand SelectProductsCommand { get; }
        public IAsyncCommand AddProductCommand { get; }
        public IAsyncCommand RemoveSelectedRowCommand { get; }

        public StockDocumentDetailDto SelectedDetail
        {
            get => selectedDetail;
            set => SetProperty(ref selectedDetail, value);
        }

        public string BarcodeText
        {
            get => barcodeText;
            set => SetProperty(ref barcodeText, value);
        }

        public bool IsProductSelectorOpen
        {
            get => isProductSelectorOpen;
            set => SetProperty(ref isProductSelectorOpen, value);
        }

        /// <summary>
        /// Yields an empty sequence when there is no model. Changes to the detail collection do not
        /// raise a notification for it, so OnSelectProducts raises one before opening the selector.
        /// </summary>
        public IEnumerable<Guid> SelectedProductIds =>
            Model?.StockDocumentDetails.Select(detail => detail.ProductId)
            ?? Array.Empty<Guid>();

        public string LookupPrice1Header { get => L["Price1"]; }
        public string LookupPrice2Header { get => L["Price2"]; }
        public string LookupPrice3Header { get => L["Price3"]; }
        public string LookupPrice4Header { get => L["Price4"]; }
        public string LookupPrice5Header { get => L["Price5"]; }
        public string LookupBuyPriceHeader { get => L["BuyPrice"]; }

        /// <summary>
        /// Builds a new validator on every access; the uniqueness rule added in InitializeAsync
        /// reads it each time it runs.
        /// </summary>
        private StockDocumentValidator stockDocumentValidator
            => new StockDocumentValidator();

        /// <summary>
        /// These flags are computed from the DocumentType string each time they are read. Their
        /// change notifications are raised by the model PropertyChanged handler in InitializeAsync.
        /// </summary>
        public bool IsTargetWarehouseEnabled
            => Model?.DocumentType == "WarehouseTransfer";

        public bool IsStockCount
            => Model?.DocumentType == "StockCount";

        public bool IsQuantityVisible
            => !IsStockCount;

        /// <summary>
        /// Unit cost is editable only for miscellaneous receipts. The other document types keep the
        /// buy price assigned by the detail handlers.
        /// </summary>
        public bool IsUnitCostEditable
            => Model?.DocumentType == "MiscellaneousReceipt";

        #region .ctor

        public AddStockDocumentViewModel(
            IStockDocumentAppService appService,
            IWarehouseDefinitionAppService warehouseDefinitionAppService,
            IWarehouseStockAppService warehouseStockAppService)
            : base(appService)
        {
            Warehouses = new ObservableCollection<WarehouseDefinitionDto>();
            this.appService = appService;
            this.warehouseDefinitionAppService = warehouseDefinitionAppService;
            this.warehouseStockAppService = warehouseStockAppService;
            // The product search view model comes from the host's service provider. Its
            // AfterComplete callback lets a product created there land on the current row.
            ProductSearchViewModel = HostManager.GetRequiredService<IProductSearchViewModel>();
            ProductSearchViewModel.AfterComplete = OnProductCompleted;
            SelectProductsCommand = new AsyncCommand(OnSelectProducts);
            AddProductCommand = new AsyncCommand<string>(OnAddProduct);
            RemoveSelectedRowCommand = new AsyncCommand(OnRemoveSelectedRow);
            AddNewTitleResourceKey = "StockDocument_AddNewTitle";
            EditTitleResourceKey = "StockDocument_EditTitle";
            DuplicateTitleResourceKey = "StockDocument_DuplicateTitle";
            EditDialogOptions = new DialogOptions
            {
                Size = DialogSize.ExtraLarge,
                Height = 620,
                Width = 900
            };
            CreateDialogOptions = new DialogOptions
            {
                Size = DialogSize.ExtraLarge,
                Height = 620,
                Width = 900
            };
        }

        /// <summary>
        /// Reloads the Products cache before assigning the product, so the ProductId change handler
        /// can find the new product's buy price.
        /// </summary>
        private async Task OnProductCompleted(dynamic product)
        {
            await DataCache.ReLoad("Products");

            if (SelectedDetail != null)
                SelectedDetail.ProductId = product.Id;
        }

        #endregion

        #region Commands

        private Task OnSelectProducts()
        {
            RaisePropertyChanged(nameof(SelectedProductIds));
            IsProductSelectorOpen = true;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Looks the trimmed barcode up in the primary barcode cache first. It falls back to the
        /// additional-barcode cache only when the Product_AllowAdditionalBarcodeNumbers setting is
        /// true. Scanning the same barcode twice on a non-count document produces one row with
        /// Quantity 2. On a stock count the two scans produce CountedQuantity 2 instead.
        /// </summary>
        private async Task OnAddProduct(string barcode)
        {
            if (string.IsNullOrWhiteSpace(barcode))
                return;

            barcode = barcode.Trim();
            ProductDto product = DataCache.Get<Dictionary<string, ProductDto>>("ProductsByBarcode")?
                .TryGetValue(barcode, out var productDto) == true
                    ? productDto
                    : null;
            if (product == null && ApplicationSettings?.GetPropertyValue<bool?>("Product_AllowAdditionalBarcodeNumbers") == true)
            {
                product = DataCache.Get<Dictionary<string, ProductDto>>("ProductsByAdditionalBarcode")?
                    .TryGetValue(barcode, out var additionalProduct) == true
                        ? additionalProduct
                        : null;
            }
            if (product == null)
            {
                OnNotify(L["ProductNotFoundByBarcodeMessage"], MessageTypes.Error);
                return;
            }

            // Reuses an existing row for the product, so repeated scans increment one row rather
            // than adding duplicates.
            StockDocumentDetailDto detail = Model.StockDocumentDetails
                .FirstOrDefault(item => item.ProductId == product.Id);
            if (detail == null)
            {
                detail = new StockDocumentDetailDto();
                // The row is initialised before it is added. Adding it raises CollectionChanged,
                // which subscribes to the row and sets its balance and unit price for the assigned
                // product.
                await detail.InitializeAsync();
                detail.ProductId = product.Id;
                Model.StockDocumentDetails.Add(detail);
            }

            // A null quantity counts as 0, so the first scan gives 1.
            if (IsStockCount)
                detail.CountedQuantity = (detail.CountedQuantity ?? 0) + 1;
            else
                detail.Quantity = (detail.Quantity ?? 0) + 1;

            SelectedDetail = detail;
            // Clears the barcode box so the next scan starts empty.
            BarcodeText = string.Empty;
        }

        private Task OnRemoveSelectedRow()
        {
            if (SelectedDetail == null)
            {
                OnNotify(L["SelectRecordForRemoveMessage"], MessageTypes.Error);
                return Task.CompletedTask;
            }

            // Removing the row raises CollectionChanged, which detaches this view model's
            // PropertyChanged handler from it.
            Model.StockDocumentDetails.Remove(SelectedDetail);
            SelectedDetail = null;
            return Task.CompletedTask;
        }

        #endregion

        /// <summary>
        /// Collapses duplicate ids in the incoming selection by keeping the first product of each
        /// group. Products already on the document are skipped, so a repeated selection adds
        /// nothing.
        /// </summary>
        public async Task AddSelectedProductsAsync(IEnumerable<ProductDto> products)
        {
            if (isAddingSelectedProducts)
                return;

            isAddingSelectedProducts = true;
            // Closes the selector before any awaiting happens.
            IsProductSelectorOpen = false;

            try
            {
                foreach (ProductDto product in products
                    .GroupBy(product => product.Id)
                    .Select(group => group.First()).ToList())
                {
                    if (Model.StockDocumentDetails.Any(detail => detail.ProductId == product.Id))
                        continue;

                    StockDocumentDetailDto detail = new StockDocumentDetailDto();
                    await detail.InitializeAsync();
                    // The check is repeated after the await because other handlers, such as a
                    // barcode scan, can add the same product while initialisation is pending.
                    if (!Model.StockDocumentDetails.Any(existingDetail => existingDetail.ProductId == product.Id))
                    {
                        detail.ProductId = product.Id;
                        Model.StockDocumentDetails.Add(detail);
                    }
                }
            }
            finally
            {
                // Resets the guard even if a row fails to initialise, so later selections are not
                // blocked.
                isAddingSelectedProducts = false;
            }
        }

        /// <summary>
        /// Recomputes warehouse balances and pushes them onto every row. When the document is not a
        /// stock count or no warehouse is chosen, the rows get 0. A failed service result also
        /// leaves the dictionary empty, so every balance becomes 0.
        /// </summary>
        private async Task RefreshCurrentBalancesAsync()
        {
            currentBalances = new Dictionary<Guid, decimal>();

            if (!IsStockCount || Model.WarehouseId == Guid.Empty)
            {
                UpdateDetailBalances();
                return;
            }

            var result = await warehouseStockAppService.GetBalancesAsync(Model.WarehouseId);
            if (result.TryGetData(out var balances))
            {
                // Balance entries without a product id are dropped because they cannot be matched
                // to a row.
                currentBalances = balances
                    .Where(x => x.ProductId.HasValue)
                    .ToDictionary(x => x.ProductId.Value, x => x.BalanceQuantity);
            }

            UpdateDetailBalances();
        }

        private void UpdateDetailBalances()
        {
            foreach (var detail in Model.StockDocumentDetails)
            {
                SetDetailBalance(detail);
            }
        }

        /// <summary>
        /// Writes the same figure to CurrentQuantity and SystemQuantity. For example, a stock count
        /// row whose product has a warehouse balance of 12 gets 12 in both. The row gets 0 when the
        /// document is not a stock count or the product has no balance entry.
        /// </summary>
        private void SetDetailBalance(StockDocumentDetailDto detail)
        {
            var currentBalance = IsStockCount && currentBalances.TryGetValue(detail.ProductId, out var balance)
                ? balance
                : 0;

            detail.CurrentQuantity = currentBalance;
            detail.SystemQuantity = currentBalance;
        }

        private void StockDocumentDetails_CollectionChanged(
            object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Old items are unsubscribed first, so a removed or replaced row stops triggering
            // balance and price updates.
            if (e.OldItems != null)
            {
                foreach (StockDocumentDetailDto item in e.OldItems)
                {
                    item.PropertyChanged -= StockDocumentDetail_PropertyChanged;
                }
            }

            if (e.NewItems != null)
            {
                foreach (StockDocumentDetailDto item in e.NewItems)
                {
                    item.PropertyChanged += StockDocumentDetail_PropertyChanged;
                    SetDetailBalance(item);
                    // Overwrites UnitPrice with the product's BuyPrice from the ProductsById
                    // cache. It falls back to 0 when the cache or the product is absent.
                    item.UnitPrice = DataCache.Get<Dictionary<Guid, ProductDto>>("ProductsById")?.GetValueOrDefault(item.ProductId)?.BuyPrice ?? 0;
                }
            }
        }

        private void StockDocumentDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a ProductId change matters. Ignoring other properties also keeps the handler
            // from reacting to the UnitPrice and quantity values it sets itself.
            if (e.PropertyName != nameof(StockDocumentDetailDto.ProductId))
                return;

            if (sender is StockDocumentDetailDto detail)
            {
                SetDetailBalance(detail);
                detail.UnitPrice = DataCache.Get<Dictionary<Guid, ProductDto>>("ProductsById")?.GetValueOrDefault(detail.ProductId)?.BuyPrice ?? 0;
            }
        }

        #region Overrides

        /// <summary>
        /// Subscriptions depend on Model being available after the base initialisation. The method
        /// also registers an asynchronous document-number uniqueness rule on the create-input
        /// validator. It then requests the next document number.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var warehouses = await warehouseDefinitionAppService.GetUsableWarehousesAsync();
            if (warehouses.TryGetData(out var warehouseList))
            {
                // The warehouse list is replaced only on success; a failed call leaves the
                // existing entries.
                Warehouses.Clear();
                foreach (var warehouse in warehouseList)
                {
                    Warehouses.Add(warehouse);
                }
            }

            // CollectionChanged covers rows added later, so rows already present are subscribed
            // directly. Those rows keep their loaded unit price; only their balances are refreshed
            // below.
            Model.StockDocumentDetails.CollectionChanged += StockDocumentDetails_CollectionChanged;
            foreach (var detail in Model.StockDocumentDetails)
            {
                detail.PropertyChanged += StockDocumentDetail_PropertyChanged;
            }

            // This async handler runs without being awaited by the model. A type change updates
            // the flags bound to the view and refetches balances, since only stock counts use
            // them.
            Model.PropertyChanged += async (s, e) =>
            {
                if (e.PropertyName == nameof(CreateStockDocumentInput.DocumentType))
                {
                    // A target warehouse belongs only to transfers, so changing to another type
                    // clears it.
                    if (Model.DocumentType != "WarehouseTransfer")
                        Model.TargetWarehouseId = null;
                    RaisePropertyChanged(nameof(IsTargetWarehouseEnabled));
                    RaisePropertyChanged(nameof(IsStockCount));
                    RaisePropertyChanged(nameof(IsQuantityVisible));
                    RaisePropertyChanged(nameof(IsUnitCostEditable));
                    await RefreshCurrentBalancesAsync();
                }
                else if (e.PropertyName == nameof(CreateStockDocumentInput.WarehouseId))
                {
                    await RefreshCurrentBalancesAsync();
                }
            };

            // Applies the same transfer rule to the model as loaded, before balances are fetched
            // for it.
            if (Model.DocumentType != "WarehouseTransfer")
                Model.TargetWarehouseId = null;
            await RefreshCurrentBalancesAsync();

            (Model.ValidatorService as ValidatorService<CreateStockDocumentInput>).Validator.RuleFor(x => x)
            .MustAsync((m, cancellation) => stockDocumentValidator.IsDocumentNumberUnique(m.DocumentNumber, m.Id))
            .WithMessage(L["StockDocument_DocumentNumber_UniqueValidation"]);

            // A number is requested only when none exists yet and a type is set, because numbering
            // is per document type. A failed request leaves the number blank.
            if (string.IsNullOrWhiteSpace(Model.DocumentNumber)
                && !string.IsNullOrWhiteSpace(Model.DocumentType))
            {
                var nextDocumentNumberResult =
                    await appService.GetNextDocumentNumberAsync(Model.DocumentType);
                if (nextDocumentNumberResult.IsSuccess)
                    Model.DocumentNumber = nextDocumentNumberResult.Data;
            }
        }

        #endregion
    }
}
