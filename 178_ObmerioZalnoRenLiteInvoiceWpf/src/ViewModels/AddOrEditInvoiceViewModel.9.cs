/*
 * Part of the invoice edit view model: it reloads the campaign usages recorded for a saved
 * invoice, fills the warehouse list and picks a default warehouse, reacts when a detail row's
 * product changes, and adds products by scanned barcode. The product-change handler and the
 * barcode path both work on Model.InvoiceDetails and allow one row per product. Both take products
 * from cached data and set each row's price display from UseVatIncludedPrices. The barcode path
 * attaches its event handlers to a new row before it sets ProductId.
 */
using System.Linq.Expressions;
using Autofac;
using Obmerio.Core;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;
using Obmerio.Wpf;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public partial class AddOrEditInvoiceViewModel : AddOrEditViewModel<Guid, AddOrEditInvoiceDto, AddOrEditInvoiceDto, ListOfInvoiceDto, IInvoiceAppService>
{
    private async Task RefreshAppliedCampaignUsagesAsync(AddOrEditInvoiceDto? entity)
    {
        // The list is cleared first, so an unsaved invoice or one with no receipt type shows no
        // stale usages from an earlier invoice.
        AppliedCampaignUsages.Clear();

        // An invoice with an empty Id or no receipt type cannot have recorded usages. The lookup
        // is skipped, and gift rows are not refreshed either.
        if (entity == null || entity.Id == Guid.Empty || string.IsNullOrWhiteSpace(entity.ReceiptType))
        {
            return;
        }

        var campaignUsageAppService = Obmerio.Core.Common.HostManager.GetRequiredService<ICampaignUsageAppService>();
        var response = await campaignUsageAppService.GetBySourceAsync(
            entity.ReceiptType,
            CreateCampaignSourceId(entity.ReceiptType, entity.Id));

        // If the response fails, the list stays empty, but gift rows are still refreshed below.
        if (response.TryGetData(out var usages) && usages != null)
        {
            foreach (var usage in usages)
            {
                AppliedCampaignUsages.Add(usage);
            }
        }

        ApplyCampaignInformationToGiftRows();
    }



    private async Task LoadWarehousesAsync()
    {
        var warehousesResponse = await warehouseDataService.GetUsableWarehousesAsync();
        // Warehouses is replaced only when the call succeeds; on failure the earlier entries are
        // kept.
        if (warehousesResponse.TryGetData(out var warehouses))
        {
            Warehouses.Clear();
            foreach (var w in warehouses!)
                Warehouses.Add(w);
        }

        // WarehouseId is filled only when it is unset. The default warehouse is chosen first, then
        // the first in the list; if the list is empty, the value stays null.
        if (Model != null)
            Model.WarehouseId ??= (Warehouses.FirstOrDefault(w => w.IsDefault) ?? Warehouses.FirstOrDefault())?.Id;
    }

    private async Task InvoiceDetailProductChanged(Guid? productId, object sender)
    {
        if (productId is not null)
        {
            var changedRow = (AddOrEditInvoiceDetailDto)sender;
            // Each product may appear on only one row. If row A holds product X and row B then
            // picks X, row B's ProductId and Product are set to null and a warning is shown.
            if (Model.InvoiceDetails.Any(w => w != changedRow && w.ProductId == productId.Value))
            {
                changedRow.ProductId = null;
                changedRow.Product = null;
                OnNotify(L["Invoice_DetailProductAlreadyAdded"], MessageTypes.Warning);
                return;
            }

            var product = GetCachedProduct(productId);
            // When the product is not in the cache, only ProductId is cleared; any Product already
            // on the row stays.
            if (product == null)
            {
                changedRow.ProductId = null;
                OnNotify(L["ProductNotFoundByBarcodeMessage"], MessageTypes.Warning);
                return;
            }

            product.UseVatIncludedPriceDisplay = UseVatIncludedPrices;
            ConfigureDetailRowPriceDisplayMode(changedRow);

            changedRow.Product = product;
            changedRow.BuyPrice = changedRow.Product.BuyPrice;
            changedRow.Vat = changedRow.Product.Vat is null ? null : (decimal)changedRow.Product.Vat;
            // Choosing a product overwrites the row's buy price, VAT, unit type and unit price
            // with the product's values, and resets any discount to zero.
            changedRow.Discount = (decimal)0;
            changedRow.UnitType = changedRow.Product.UnitType;
            changedRow.UnitPrice = GetDefaultUnitPrice(changedRow.Product);
            SetPriceMenu(product!);

        }
        else
        {
            // Clearing the product empties only Product and BuyPrice; the row's price, VAT and
            // quantity keep their values.
            var changedRow = (AddOrEditInvoiceDetailDto)sender;
            changedRow.Product = null;
            changedRow.BuyPrice = null;
        }

        await Task.CompletedTask;
    }

    private async Task BarcodeEnterAsync(string arg)
    {
        if (!string.IsNullOrEmpty(arg))
        {
            // Main barcodes are checked first. Additional barcodes are searched only when that
            // application setting is true.
            ProductDto? product = DataCache.Get<Dictionary<string, ProductDto>>("ProductsByBarcode")?.TryGetValue(arg, out var p) == true ? p : null;
            if (product == null && ApplicationSettings?.GetPropertyValue<bool?>("Product_AllowAdditionalBarcodeNumbers") == true)
            {
                var byAdditional = DataCache.Get<Dictionary<string, ProductDto>>("ProductsByAdditionalBarcode");
                if (byAdditional != null && byAdditional.TryGetValue(arg, out var p2))
                    product = p2;
            }
            if (product is not null)
            {
                var existing = Model.InvoiceDetails.FirstOrDefault(w => w.ProductId == product.Id);
                // Scanning a product that is already listed raises that row's quantity by one
                // instead of adding a row, so a quantity of 2 becomes 3.
                if (existing is not null)
                {
                    existing.Quantity = existing.Quantity + 1;
                    Model.NotifyInvoiceDetailsChanged();
                    BarcodeText = string.Empty;
                    return;
                }
                var detail = new AddOrEditInvoiceDetailDto();
                await detail.InitializeAsync();
                ConfigureDetailRowPriceDisplayMode(detail);
                Model.InvoiceDetails.Add(detail);
                // The new row is marked clean and dirty tracking is switched on before the
                // handlers are attached and the product fields are assigned.
                detail.SetIsDirty(false);
                detail.SetIsDirtyActive(true);
                detail.ProductChanged += invoiceDetailProductChangedHandler;
                detail.PropertyChanged +=AddOrEditInvoiceDetailDto_PropertyChanged;
                detail.ProductId = product.Id;
                detail.BuyPrice = product.BuyPrice;
                detail.UnitPrice = GetDefaultUnitPrice(product);
                product.UseVatIncludedPriceDisplay = UseVatIncludedPrices;
                detail.Product = product;
                Model.NotifyInvoiceDetailsChanged();
                BarcodeText = string.Empty;
            }
            else
            {
                // For an unknown barcode, BarcodeText is left as typed and only a warning is
                // shown.
                OnNotify(L["ProductNotFoundByBarcodeMessage"], MessageTypes.Warning);
            }
        }
    }
}
