/*
 * Shows warehouse stock balances with a warehouse filter. InitializeAsync fills the warehouse list
 * with a localized "All" entry first, then loads balances. Setting WarehouseId or running
 * RefreshCommand reloads them through LoadBalancesAsync, which passes null to the service when no
 * real warehouse is chosen. IsLoading is raised for the duration of each load.
 */
namespace Obmerio.ZalnoRen.Lite.Warehouse.Wpf.ViewModels
{
    #region Using Directives

    using System;
    using System.Collections.ObjectModel;
    using System.Threading.Tasks;

    using DevExpress.Mvvm;

    using Obmerio.Core.Common;
    using Obmerio.Core.Data;
    using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;
    using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseStocks;
    using Obmerio.Wpf.Abstractions.ViewModels;

    #endregion

    /// <summary>
    /// Stok bakiyeleri görünüm modeli.
    /// </summary>
    public class WarehouseStockBalanceViewModel : SimpleViewModel
    {
        #region Fields

        private readonly IWarehouseStockAppService warehouseStockAppService;
        private readonly IWarehouseDefinitionAppService warehouseDefinitionAppService;

        #endregion

        #region Constructor

        /// <summary>
        /// <see cref="WarehouseStockBalanceViewModel"/> sınıfının yeni örneğini oluşturur.
        /// </summary>
        public WarehouseStockBalanceViewModel(
            IWarehouseStockAppService warehouseStockAppService,
            IWarehouseDefinitionAppService warehouseDefinitionAppService)
        {
            this.warehouseStockAppService = warehouseStockAppService;
            this.warehouseDefinitionAppService = warehouseDefinitionAppService;

            // The refresh command and the WarehouseId setter both use the same loader.
            RefreshCommand = new AsyncCommand(LoadBalancesAsync);

            TitleResourceKey = "WarehouseStockBalance_Title";

            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.Large,
                Height = 560,
                Width = 900
            };
        }

        #endregion

        #region Properties

        /// <summary>
        /// Warehouses is the source for the filter. Index 0 is the "All" entry whenever the
        /// warehouse lookup succeeded.
        /// </summary>
        public ObservableCollection<WarehouseDefinitionDto> Warehouses { get; } = new ObservableCollection<WarehouseDefinitionDto>();
        public ObservableCollection<WarehouseStockBalanceDto> Balances { get; } = new ObservableCollection<WarehouseStockBalanceDto>();
        public IAsyncCommand RefreshCommand { get; }

        private Guid? warehouseId;

        /// <summary>
        /// Gets or sets the warehouse id.
        /// </summary>
        public Guid? WarehouseId
        {
            get { return warehouseId; }
            set
            {
                // The SetProperty result is ignored, so assigning the same id still reloads. The
                // discarded task means the setter does not wait for the load to finish.
                SetProperty(ref warehouseId, value);

                _ = LoadBalancesAsync();
            }
        }

        #endregion

        #region Methods

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var result = await warehouseDefinitionAppService.GetUsableWarehousesAsync();
            // If the lookup fails, the warehouse list keeps its previous contents, but balances
            // are still loaded below.
            if (result.TryGetData(out var warehouses))
            {
                Warehouses.Clear();
                // Only Name is set, so the entry's Id keeps the DTO's default. The loader treats
                // null or Guid.Empty as "no filter".
                Warehouses.Add(new WarehouseDefinitionDto
                {
                    Name = L["All"]
                });

                foreach (var definition in warehouses)
                {
                    Warehouses.Add(definition);
                }
            }

            await LoadBalancesAsync();
        }

        private async Task LoadBalancesAsync()
        {
            IsLoading = true;

            try
            {
                // A null or Guid.Empty selection becomes null, which the service receives as "no
                // warehouse filter". Any other id is passed through unchanged.
                var result = await warehouseStockAppService.GetBalancesAsync(
                    WarehouseId == null || WarehouseId == Guid.Empty
                        ? null
                        : WarehouseId);

                if (!result.TryGetData(out var balances))
                {
                    // A localized text from MessageKey is preferred, and the raw Message is used
                    // only when the key is blank. Balances keeps its previous rows on this path.
                    OnNotify(
                        string.IsNullOrWhiteSpace(result.MessageKey)
                            ? result.Message
                            : L[result.MessageKey],
                        MessageTypes.Error);

                    return;
                }

                // The list is cleared and refilled item by item, so the same collection instance
                // stays bound to the view.
                Balances.Clear();
                foreach (var balance in balances)
                {
                    Balances.Add(balance);
                }
            }
            finally
            {
                // Running in finally resets IsLoading after the early return on error and after an
                // exception.
                IsLoading = false;
            }
        }
        #endregion
    }
}
