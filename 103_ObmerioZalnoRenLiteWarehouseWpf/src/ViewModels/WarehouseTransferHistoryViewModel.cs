/*
 * Lists past transfers between warehouses, optionally limited to one warehouse. InitializeAsync
 * loads the usable warehouses behind a localized "All" entry and then the transfer history.
 * Afterwards, each assignment to WarehouseId and each RefreshCommand run calls LoadTransfersAsync
 * again. That method maps an unset or empty id to null before querying, reports failures through
 * OnNotify, and toggles IsLoading around the call.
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
    /// Depolar arası transfer geçmişi görünüm modeli.
    /// </summary>
    public class WarehouseTransferHistoryViewModel : SimpleViewModel
    {
        #region Fields

        private readonly IWarehouseStockAppService warehouseStockAppService;
        private readonly IWarehouseDefinitionAppService warehouseDefinitionAppService;

        /// <summary>
        /// Backing field for WarehouseId. Null or Guid.Empty means transfers for all warehouses are
        /// requested.
        /// </summary>
        private Guid? warehouseId;

        #endregion

        #region Constructor

        /// <summary>
        /// <see cref="WarehouseTransferHistoryViewModel"/> sınıfının yeni örneğini oluşturur.
        /// </summary>
        public WarehouseTransferHistoryViewModel(
            IWarehouseStockAppService warehouseStockAppService,
            IWarehouseDefinitionAppService warehouseDefinitionAppService)
        {
            this.warehouseStockAppService = warehouseStockAppService;
            this.warehouseDefinitionAppService = warehouseDefinitionAppService;

            // Refresh reruns the same loader that a filter change triggers.
            RefreshCommand = new AsyncCommand(LoadTransfersAsync);

            TitleResourceKey = "WarehouseTransferHistory_Title";

            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.Large,
                Height = 560,
                Width = 1000
            };
        }
        #endregion

        #region Properties

        /// <summary>
        /// Warehouses feeds the filter selector. Its first item is the "All" entry once the lookup
        /// has succeeded.
        /// </summary>
        public ObservableCollection<WarehouseDefinitionDto> Warehouses { get; } = new ObservableCollection<WarehouseDefinitionDto>();
        public ObservableCollection<WarehouseTransferHistoryDto> Transfers { get; } = new ObservableCollection<WarehouseTransferHistoryDto>();
        public IAsyncCommand RefreshCommand { get; }

        /// <summary>
        /// Gets or sets the warehouse id.
        /// </summary>
        public Guid? WarehouseId
        {
            get { return warehouseId; }
            set
            {
                // The reload runs even when the value is unchanged, because the SetProperty result
                // is not checked. The returned task is discarded, so the setter returns before the
                // data arrives.
                SetProperty(ref warehouseId, value);
                _ = LoadTransfersAsync();
            }
        }

        #endregion

        #region Methods

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var result = await warehouseDefinitionAppService.GetUsableWarehousesAsync();
            // On a failed lookup the existing warehouse entries stay as they were, and transfers
            // are still loaded afterwards.
            if (result.TryGetData(out var warehouses))
            {
                Warehouses.Clear();
                // The "All" entry gets only a Name. Selecting it gives WarehouseId whatever
                // default Id the DTO has, which the loader treats as unfiltered when it is null or
                // Guid.Empty.
                Warehouses.Add(new WarehouseDefinitionDto
                {
                    Name = L["All"]
                });

                foreach (var definition in warehouses)
                {
                    Warehouses.Add(definition);
                }
            }

            await LoadTransfersAsync();
        }

        private async Task LoadTransfersAsync()
        {
            IsLoading = true;

            try
            {
                // Both null and Guid.Empty are sent as null, so the service returns history
                // without a warehouse restriction. A real id is forwarded as is.
                var result = await warehouseStockAppService.GetTransferHistoryAsync(
                    WarehouseId == null || WarehouseId == Guid.Empty
                        ? null
                        : WarehouseId);

                if (!result.TryGetData(out var transfers))
                {
                    // The message is localized through L when a key exists, and Message is shown
                    // otherwise. The previous Transfers rows stay on screen.
                    OnNotify(
                        string.IsNullOrWhiteSpace(result.MessageKey)
                            ? result.Message
                            : L[result.MessageKey],
                        MessageTypes.Error);

                    return;
                }

                // Clearing and re-adding keeps the bound ObservableCollection instance and
                // replaces its rows with the new result.
                Transfers.Clear();
                foreach (var transfer in transfers)
                {
                    Transfers.Add(transfer);
                }
            }
            finally
            {
                // The finally block clears IsLoading on success, on the error return and when an
                // exception escapes.
                IsLoading = false;
            }
        }
        #endregion
    }
}
