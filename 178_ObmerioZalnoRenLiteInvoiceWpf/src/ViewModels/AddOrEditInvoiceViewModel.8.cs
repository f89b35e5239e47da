/*
 * Adds free campaign gift lines to the invoice being edited and looks up customers. Gifts come
 * from both the pending campaign calculation and the applied campaign usages, and are merged per
 * product. A product gets a new row only when the invoice has no unlabelled line for it yet. Each
 * new row has a price of zero, is marked complimentary, gets the same handlers as other detail
 * rows and is also kept in campaignGiftProductRows. Customer lookup can try the cache before
 * calling the data service.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Settings;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels
{
    /// <summary>
    /// Fatura ekleme ve düzenleme ViewModel
    /// </summary>
    public partial class AddOrEditInvoiceViewModel : AddOrEditViewModel<Guid, AddOrEditInvoiceDto, AddOrEditInvoiceDto, ListOfInvoiceDto, IInvoiceAppService>
    {
        /// <summary>
        /// Builds one zero-priced row per gift product that is not already on the invoice, then
        /// raises a single details-changed notification for all of them.
        /// </summary>
        private async Task AddCampaignGiftProductRowsAsync()
        {
            // An action with no positive GiftQuantity counts as 1, and a usage counts as at least
            // 1. For example, an action with quantity 0 and a usage with ApplicationCount 2 for
            // the same product sum to 3.
            var gifts = (pendingCampaignCalculationResult?.Campaigns ?? new List<CampaignCalculationCampaignResult>())
                .SelectMany(campaign => campaign.Actions)
                .Where(action => action.GiftProductId.HasValue)
                .Select(action => new { ProductId = action.GiftProductId.Value, Quantity = action.GiftQuantity > 0M ? action.GiftQuantity : 1M })
                .Concat(AppliedCampaignUsages
                    .Where(usage => usage.GiftProductId.HasValue)
                    .Select(usage => new { ProductId = usage.GiftProductId.Value, Quantity = (decimal)Math.Max(1, usage.ApplicationCount) }))
                .GroupBy(gift => gift.ProductId)
                .Select(group => new { ProductId = group.Key, Quantity = group.Sum(gift => gift.Quantity) })
                .Where(gift => !Model.InvoiceDetails.Any(detail =>
                {
                    // A gift product is skipped only when a row for it has a null SellLabelId;
                    // rows for the same product that carry a label do not block it.
                    if (detail.ProductId.HasValue && detail.ProductId.Value == gift.ProductId)
                    {
                        return detail.SellLabelId == null;
                    }

                    return false;
                }))
                .ToList();
            if (gifts.Count == 0)
            {
                return;
            }

            foreach (var gift in gifts)
            {
                // The cached product is tried first; the service is called only on a cache miss,
                // and a product that still cannot be loaded is silently left out.
                ProductDto product = GetCachedProduct(gift.ProductId);
                if (product == null)
                {
                    var response = await productDataService.GetByIdAsync(gift.ProductId);
                    if (!response.TryGetData(out product) || product == null)
                    {
                        continue;
                    }
                }

                // The product object's display flag is set before it is attached, so the row
                // follows the invoice's VAT-included price setting.
                product.UseVatIncludedPriceDisplay = UseVatIncludedPrices;
                var detail = new AddOrEditInvoiceDetailDto();
                await detail.InitializeAsync();
                ConfigureDetailRowPriceDisplayMode(detail);
                detail.ProductId = product.Id;
                detail.Product = product;
                detail.UnitType = product.UnitType;
                detail.BuyPrice = product.BuyPrice;
                detail.Vat = product.Vat;
                detail.Quantity = gift.Quantity;
                detail.IsComplimentary = true;
                // Price and discount are forced to zero whatever the product's list price is,
                // because the line is a gift.
                detail.UnitPrice = 0.0M;
                detail.Discount = 0.0M;
                // The dirty state is cleared after the fields above are filled, and only then is
                // dirty tracking turned on.
                detail.SetIsDirty(false);
                detail.SetIsDirtyActive(true);
                detail.ProductChanged += invoiceDetailProductChangedHandler;
                detail.PropertyChanged += AddOrEditInvoiceDetailDto_PropertyChanged;
                Model.InvoiceDetails.Add(detail);
                campaignGiftProductRows.Add(detail);
            }

            // This runs once after the loop rather than once per added row.
            Model.NotifyInvoiceDetailsChanged();
        }

        private async Task<CustomerDto> GetCustomerAsync(Guid? customerId, bool useCache)
        {
            // A missing id and Guid.Empty are both treated as having no customer.
            if (!customerId.HasValue || customerId.Value == Guid.Empty)
            {
                return null;
            }

            if (useCache)
            {
                var cachedCustomer = GetCachedCustomer(customerId);
                if (cachedCustomer != null)
                {
                    return cachedCustomer;
                }
            }

            var response = await customerDataService.GetDetailByIdAsync(customerId.Value);
            // A failed response gives null, just like a missing id.
            return response.TryGetData(out CustomerDto customer) ? customer : null;
        }
    }
}
