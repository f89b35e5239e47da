/*
 * Runs the follow-up work after an invoice is saved or updated. It writes the campaign usages the
 * user applied, reloads them from the server, fills in missing product ids on campaign gift rows,
 * tags those rows with campaign details, refreshes the applicable campaigns and clears dirty
 * flags. It then checks the customer's installment plans: it offers a new plan after a sales
 * invoice and a revision after a sales return. Usages are stored and fetched under a Guid built
 * from the receipt type and invoice id, so writing and reading them must use the same derivation.
 * The steps share the view model's usage list, its change flag and its refresh counter.
 */
using DevExpress.Xpf.Core.ServerMode;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignGiftProducts;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Rules;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using ProductDto = Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products.ProductDto;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Common;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public partial class AddOrEditInvoiceViewModel : AddOrEditViewModel<Guid, AddOrEditInvoiceDto, AddOrEditInvoiceDto, ListOfInvoiceDto, IInvoiceAppService>
{
    /// <summary>
    /// Opens the product transaction list for the focused detail row's product, with the date
    /// filter set to all dates; without a selected row it only shows a warning.
    /// </summary>
    private async Task OnProductTransactionListCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        await AppCommands.ShowListView("ListOfProductTransaction", options =>
        {
            // The options object is typed dynamic, so these property names are resolved at run
            // time; a name the object lacks throws a RuntimeBinderException instead of failing to
            // compile.
            dynamic viewOptions = options;
            viewOptions.DateRangeFilter.FilterType = DateRangeFilterType.All;
            viewOptions.ProductId = SelectedRecord?.ProductId;
        });
    }

    /// <summary>
    /// Both save and update run the base handling first, then the same shared follow-up.
    /// </summary>
    protected override async Task OnAfterSave(AddOrEditInvoiceDto model)
    {
        await base.OnAfterSave(model);
        await OnAfterPersistedAsync(model);
    }

    protected override async Task OnAfterUpdate(AddOrEditInvoiceDto model)
    {
        await base.OnAfterUpdate(model);
        await OnAfterPersistedAsync(model);
    }

    /// <summary>
    /// Order matters: usages are written before they are reloaded, so the reloaded list reflects
    /// this save. Gift rows get their ProductId before campaign info is applied, because that step
    /// matches rows by ProductId. The pre-increment passes the new counter value, e.g. 4 becomes 5
    /// and 5 is passed.
    /// </summary>
    private async Task OnAfterPersistedAsync(AddOrEditInvoiceDto model)
    {
        await PersistCampaignUsageAsync(model);
        await LoadCampaignUsagesAsync(model);
        await EnsureCampaignGiftProductsAsync();
        ApplyCampaignInformationToGiftRows();
        await RefreshApplicableCampaignsAsync(++campaignRefreshVersion);

        // Mark all grid rows as clean to reflect the saved state
        MarkInvoiceAsSaved();

        // Installment Plan offer on SalesInvoice save
        if (model.Id == Guid.Empty)
            return;

        // Installment offers need a customer, so invoices without one, or with an empty id, stop
        // here.
        if (!model.CustomerId.HasValue || model.CustomerId.Value == Guid.Empty)
            return;

        // The receipt type comparison is exact and case-sensitive; any other type gets no
        // installment prompt.
        if (model.ReceiptType == "SalesInvoice")
        {
            await TryOfferInstallmentPlanAsync(model);
        }
        else if (model.ReceiptType == "SalesReturnInvoice")
        {
            await TryReviseInstallmentPlanAsync(model);
        }
    }

    private void MarkInvoiceAsSaved()
    {
        // Mark all invoice rows as saved (not dirty) to help cell state tracking
        foreach (var detail in Model?.InvoiceDetails ?? [])
        {
            // Dirty flags are cleared row by row, then on the header model.
            detail.SetIsDirty(false);
        }

        // Also mark the main model as saved
        Model?.SetIsDirty(false);
    }

    /// <summary>
    /// Does nothing unless the usages were flagged as changed or if the invoice has no id or
    /// receipt type. Otherwise it sends the whole current usage list in one request and replaces
    /// the stored set. An empty list still sends a request, just with no items.
    /// </summary>
    private async Task PersistCampaignUsageAsync(AddOrEditInvoiceDto entity)
    {
        if (!campaignUsageChanged)
        {
            return;
        }

        if (entity is null || entity.Id == Guid.Empty || string.IsNullOrWhiteSpace(entity.ReceiptType))
        {
            return;
        }

        var sourceId = CreateCampaignSourceId(entity.ReceiptType, entity.Id);
        var service = HostManager.GetRequiredService<ICampaignUsagePersistenceService>();
        // Falls back to the current time when the invoice has no transaction date.
        var usageDate = entity.TransactionDate ?? DateTime.Now;
        var request = new CampaignUsagePersistenceRequest
        {
            SourceTypeCode = entity.ReceiptType,
            SourceId = sourceId,
            CustomerId = entity.CustomerId is Guid customerId && customerId != Guid.Empty ? customerId : null,
            CouponCode = CouponCode,
            UsageDate = usageDate,
            AppliedByUserId = GetCurrentUserId()
        };

        foreach (var usage in AppliedCampaignUsages)
        {
            request.Items.Add(new CampaignUsagePersistenceItem
            {
                CampaignId = usage.CampaignId,
                CampaignCode = usage.CampaignCode,
                CampaignName = usage.CampaignName,
                SourceLineId = usage.SourceLineId,
                DiscountAmount = usage.DiscountAmount,
                ApplicationCount = usage.ApplicationCount,
                GiftProductId = usage.GiftProductId
            });
        }

        // The change flag and the pending calculation are cleared only after both calls return; an
        // exception from either leaves campaignUsageChanged set, so the next save tries again.
        var response = await service.ReplaceUsagesAsync(request);
        response.TryEnsureSuccess();

        pendingCampaignCalculationResult = null;
        campaignUsageChanged = false;
    }

    /// <summary>
    /// Returns the "Id" property of the current user only when it holds a Guid; a missing key or a
    /// value of another type, such as a string, gives null.
    /// </summary>
    private static Guid? GetCurrentUserId()
    {
        var currentUser = HostManager.GetRequiredService<ICurrentUser>();
        return currentUser.Properties.TryGetValue("Id", out var value) && value is Guid userId
            ? userId
            : null;
    }

    /// <summary>
    /// Works only on gift rows that have a campaign and a part code but no ProductId yet. For each
    /// one it fetches that campaign's gift products, one service call per row, and copies the first
    /// matching product's id onto the row. Rows with no data, no match or an empty product id are
    /// left as they are.
    /// </summary>
    private async Task EnsureCampaignGiftProductsAsync()
    {
        var model = Model;
        if (model?.InvoiceDetails is null)
        {
            return;
        }

        foreach (var detail in model.InvoiceDetails)
        {
            if (!detail.IsCampaignGift
                || !detail.CampaignId.HasValue
                || detail.ProductId.HasValue
                || string.IsNullOrWhiteSpace(detail.PartCode))
            {
                continue;
            }

            var giftProductsResponse = await Obmerio.Core.Common.HostManager
                .GetRequiredService<ICampaignGiftProductAppService>()
                .GetListAsync(detail.CampaignId.Value);

            if (!giftProductsResponse.TryGetData(out var giftProducts) || giftProducts is null)
            {
                continue;
            }

            var giftProduct = giftProducts.FirstOrDefault(x =>
                x.ProductCode == detail.PartCode ||
                (x.ProductId.HasValue && x.ProductId == detail.ProductId));

            if (giftProduct?.ProductId is not Guid productId || productId == Guid.Empty)
            {
                continue;
            }

            detail.ProductId = productId;
            // An existing Product object is kept; a minimal one is built only when the row has
            // none.
            detail.Product ??= new ProductDto
            {
                Id = productId,
                ProductCode = giftProduct.ProductCode,
                ProductName = giftProduct.ProductName
            };
        }
    }

    /// <summary>
    /// The list is cleared first, so a new invoice, or one with no receipt type, ends up with no
    /// usages rather than stale ones.
    /// </summary>
    private async Task LoadCampaignUsagesAsync(AddOrEditInvoiceDto entity)
    {
        AppliedCampaignUsages.Clear();

        if (entity.Id == Guid.Empty || string.IsNullOrWhiteSpace(entity.ReceiptType))
        {
            return;
        }

        var sourceId = CreateCampaignSourceId(entity.ReceiptType, entity.Id);
        var service = HostManager.GetRequiredService<ICampaignUsagePersistenceService>();
        var response = await service.GetUsagesAsync(entity.ReceiptType, sourceId);
        // A null data payload is treated as an empty list.
        var usages = response.EnsureSuccess().Data ?? [];

        foreach (var usage in usages)
        {
            AppliedCampaignUsages.Add(usage);
        }
    }

    /// <summary>
    /// For each usage with a gift product, every row with the same product and campaign receives
    /// the campaign code and name; several rows can match one usage.
    /// </summary>
    private void ApplyCampaignInformationToGiftRows()
    {
        foreach (var usage in AppliedCampaignUsages.Where(x => x.GiftProductId.HasValue))
        {
            foreach (var detail in Model?.InvoiceDetails ?? [])
            {
                if (usage.GiftProductId.HasValue
                    && detail.ProductId == usage.GiftProductId
                    && detail.CampaignId == usage.CampaignId)
                {
                    AddCampaignInformation(detail, usage.CampaignCode, usage.CampaignName);
                }
            }
        }
    }

    /// <summary>
    /// The MD5 hash of "type:id" is 16 bytes, the exact length Guid needs. The result is the same
    /// for the same input on every call, and the same invoice id under two receipt types gives two
    /// different source ids.
    /// </summary>
    private static Guid CreateCampaignSourceId(string sourceTypeCode, Guid sourceNumericId)
    {
        var bytes = MD5.HashData(Encoding.UTF8.GetBytes($"{sourceTypeCode}:{sourceNumericId}"));
        return new Guid(bytes);
    }

    /// <summary>
    /// SalesInvoice kaydedildikten sonra, eğer faturadaki ürünlerden herhangi biri
    /// bir taksit kuralına uyuyorsa, müşteriye taksit planı hazırlamayı önerir.
    /// </summary>
    private async Task TryOfferInstallmentPlanAsync(AddOrEditInvoiceDto invoice)
    {
        try
        {
            var ruleService = HostManager.GetRequiredService<IInstallmentRuleAppService>();
            // Only the date part is used, so the time of day does not affect which rules match.
            var referenceDate = invoice.TransactionDate?.Date ?? DateTime.Today;
            bool hasMatch = false;

            // One rule lookup per row until the first row with a matching rule; the remaining rows
            // are not checked.
            foreach (var detail in Model.InvoiceDetails ?? [])
            {
                var rulesResponse = await ruleService.GetMatchingRulesAsync(
                    detail.ProductId,
                    detail.Product?.ProductGroupId,
                    detail.Product?.ProductBrandId,
                    referenceDate);

                // If rules is null, the lifted comparison is false, so that row counts as having
                // no match.
                if (rulesResponse.TryGetData(out var rules) && rules?.Count > 0)
                {
                    hasMatch = true;
                    break;
                }
            }

            if (!hasMatch)
                return;

            var messageBoxService = HostManager.GetRequiredService<IMessageBoxService>();
            var result = messageBoxService.ShowMessage(
                L["InstallmentPlan_Offer"],
                L["InstallmentPlan_OfferTitle"],
                MessageButton.YesNo,
                MessageIcon.Question);

            if (result != MessageResult.Yes)
                return;

            // Opens the plan create view seeded with the source type, this invoice's id and its
            // customer.
            await AppCommands.ShowCreateView(
                "AddOrEditInstallmentPlan",
                null,
                null,
                (model, _) =>
                {
                    // ExpandoObject implements IDictionary<string, object>, so each key added
                    // becomes a property on the dynamic model.
                    var createModel = new System.Dynamic.ExpandoObject();
                    var dict = (IDictionary<string, object>)createModel;
                    dict.TryAdd("SourceType", "SalesInvoice");
                    dict.TryAdd("SourceId", invoice.Id);
                    dict.TryAdd("CustomerId", invoice.CustomerId);
                    return Task.FromResult(createModel);
                });
        }
        catch
        {
            // Swallow — installment plan offer is optional and must not break invoice saving
        }
    }

    /// <summary>
    /// SalesReturnInvoice kaydedildikten sonra, müşterinin taksit planı varsa
    /// kullanıcıya düzenleme önerir. Birden fazla plan varsa listeyi açar.
    /// </summary>
    private async Task TryReviseInstallmentPlanAsync(AddOrEditInvoiceDto returnInvoice)
    {
        try
        {
            var planService = HostManager.GetRequiredService<IInstallmentPlanAppService>();

            // Without a customer there are no plans to look up, so it returns before any service
            // call.
            if (!returnInvoice.CustomerId.HasValue || returnInvoice.CustomerId.Value == Guid.Empty)
                return;

            var plansResponse = await planService.GetByCustomerIdAsync(returnInvoice.CustomerId.Value);
            if (!plansResponse.IsSuccess || plansResponse.Data is null)
                return;

            // Yalnız Active planları göster; Completed/Cancelled üzerinden edit gereksiz
            var activePlans = plansResponse.Data
                .Where(p => p.InstallmentPlanStatus == "Active")
                .ToList();

            // Only plans with the exact status "Active" count; if there are none, no prompt is
            // shown.
            if (activePlans.Count == 0)
                return;

            var messageBoxService = HostManager.GetRequiredService<IMessageBoxService>();
            var result = messageBoxService.ShowMessage(
                L["InstallmentPlan_ReturnReviseOffer"],
                L["InstallmentPlan_ReturnReviseOfferTitle"],
                MessageButton.YesNo,
                MessageIcon.Question);

            if (result != MessageResult.Yes)
                return;

            if (activePlans.Count == 1)
            {
                return;
            }

            // Birden fazla aktif plan — listeye yönlendir (kullanıcı seçer)
            await AppCommands.ShowListView("ListOfInstallmentPlan", vm =>
            {
                // The list's view model is dynamic as well; the customer id set here filters the
                // plan list to this customer.
                dynamic viewModel = vm;
                viewModel.CustomerId = returnInvoice.CustomerId;
            });
        }
        catch
        {
            // Taksit plan revize teklifi opsiyoneldir; hata olsa bile iade kaydını engellemez
        }
    }

    /// <summary>
    /// Copies the Id of the chosen customer onto the model; the method finishes without waiting on
    /// anything.
    /// </summary>
    private async Task OnCustomerSelectedAsync(dynamic customerDto)
    {
        Model.CustomerId = customerDto.Id;

        await Task.CompletedTask;
    }

    private void StoreFocusedRowHandle()
    {
        // Holds null when there is no grid view.
        lastRowHandle = gridView?.View.FocusedRowHandle;
    }
}
