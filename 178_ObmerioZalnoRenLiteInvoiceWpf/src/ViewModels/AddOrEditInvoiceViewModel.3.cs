/*
 * Adjusts invoice totals in the add/edit screen and applies, analyses and undoes campaign
 * discounts and gifts. It reaches a target grand total either by raising the document discount or
 * by spreading a discount over eligible lines, and it rolls the change back if the recomputed
 * total misses the target. Most paths change discount fields on the DTOs and then call
 * AddOrEditInvoiceDetailDto_PropertyChanged to recompute totals. Applying a campaign records
 * original line and document discounts in shared fields so ClearAppliedCampaignDiscounts can
 * restore them. Campaign refreshes are debounced through a version counter, and save and update
 * run ValidateBeforePersistAsync after the base hook.
 */
using Autofac.Core.Registration;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Invoice.Wpf.Views;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.ViewModels.Factories;
using Obmerio.Wpf.Windows;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Obmerio.ZalnoRen.Lite.Invoice.Wpf.Views;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public partial class AddOrEditInvoiceViewModel : AddOrEditViewModel<Guid, AddOrEditInvoiceDto, AddOrEditInvoiceDto, ListOfInvoiceDto, IInvoiceAppService>
{
    /// <summary>
    /// Returns a completed task on every path, and the target must lie between 0 and the current
    /// grand total. For example, a current total of 1180 and a target of 1000 give a difference of
    /// 180.
    /// </summary>
    private Task OnApplyTotalAdjustmentAsync()
    {
        var originalGrandTotal = Model?.GrandTotal ?? 0;
        var adjustedGrandTotal = AdjustedGrandTotal ?? 0;
        if (AdjustedGrandTotal is null ||
            adjustedGrandTotal < 0 ||
            adjustedGrandTotal > originalGrandTotal)
        {
            OnNotify(L["InvoiceTotalAdjustment_InvalidGrandTotal"], MessageTypes.Warning);
            return Task.CompletedTask;
        }

        var difference = originalGrandTotal - adjustedGrandTotal;
        // A negative difference was already rejected above, so this branch covers a target equal
        // to the current total, where there is nothing to apply.
        if (difference <= 0)
        {
            IsTotalAdjustmentPopupOpen = false;
            return Task.CompletedTask;
        }

        if (Model is null)
        {
            return Task.CompletedTask;
        }

        // A target of exactly zero passes the first range check but is refused here. The invoice
        // method is also refused while the document discount is negative.
        if ((SelectedTotalAdjustmentMethod == "Invoice" && Model.Discount < 0) ||
            adjustedGrandTotal <= 0)
        {
            OnNotify(L["InvoiceTotalAdjustment_InvalidGrandTotal"], MessageTypes.Warning);
            return Task.CompletedTask;
        }

        var originalDiscount = Model.Discount;
        // Snapshots each line's discount, discount amount and VAT amount, keyed by the detail
        // object itself, so a failed adjustment can restore every line.
        var originalValues = Model.InvoiceDetails.ToDictionary(detail => detail, detail => (detail.Discount, detail.DiscountAmount, detail.VatAmount));

        if (SelectedTotalAdjustmentMethod == "Lines")
        {
            if (!ApplyLineDiscount(difference))
            {
                return Task.CompletedTask;
            }
        }
        else if (SelectedTotalAdjustmentMethod == "Invoice")
        {
            // The invoice method adds the whole difference to the document discount, and the
            // recomputation below then checks that the total really reached the target.
            Model.Discount = (Model.Discount ?? 0) + difference;
        }
        else
        {
            OnNotify(L["InvoiceTotalAdjustment_InvalidGrandTotal"], MessageTypes.Warning);
            return Task.CompletedTask;
        }

        // Recomputes the totals from the changed discounts; the sender is not used for this
        // property name.
        AddOrEditInvoiceDetailDto_PropertyChanged(null!, new PropertyChangedEventArgs(nameof(Model.GrandTotal)));

        // Allows a rounding tolerance of 0.01. A recomputed 1000.02 against a target of 1000
        // exceeds it, so every line and the document discount are restored and totals are
        // recomputed again.
        if (Math.Abs((Model.GrandTotal ?? 0) - adjustedGrandTotal) > 0.01m)
        {
            foreach (var item in originalValues)
            {
                item.Key.Discount = item.Value.Discount;
                item.Key.DiscountAmount = item.Value.DiscountAmount;
                item.Key.VatAmount = item.Value.VatAmount;
            }
            Model.Discount = originalDiscount;
            AddOrEditInvoiceDetailDto_PropertyChanged(null!, new PropertyChangedEventArgs(nameof(Model.GrandTotal)));
            OnNotify(L["InvoiceTotalAdjustment_LineDiscountUnavailable"], MessageTypes.Warning);
            return Task.CompletedTask;
        }

        IsTotalAdjustmentPopupOpen = false;

        return Task.CompletedTask;
    }

    /// <summary>
    /// Spreads a gross (VAT-inclusive) difference across lines in proportion to each line's
    /// remaining gross amount, then converts each share to net. It returns false with a warning if
    /// any line cannot absorb its share. Because all shares are computed before any line is
    /// written, a false result leaves the lines untouched.
    /// </summary>
    private bool ApplyLineDiscount(decimal difference)
    {
        // Eligible lines are not complimentary and still have an undiscounted amount. Their VAT is
        // above -100, which keeps the VAT multiplier positive so the division further down is
        // valid.
        var eligibleDetails = Model.InvoiceDetails
            .Where(detail => !detail.IsComplimentary &&
                             (detail.SubTotal ?? 0) > (detail.DiscountAmount ?? 0) &&
                             (detail.Vat ?? 0) > -100)
            .ToList();

        // This is the total gross value still available for discounting; the difference may not
        // exceed it.
        var eligibleAmount = eligibleDetails.Sum(detail =>
            ((detail.SubTotal ?? 0) - (detail.DiscountAmount ?? 0)) *
            (1 + ((detail.Vat ?? 0) / 100)));

        if (eligibleAmount <= 0 || difference > eligibleAmount)
        {
            OnNotify(L["InvoiceTotalAdjustment_LineDiscountUnavailable"], MessageTypes.Warning);
            return false;
        }

        var distributions = new List<(AddOrEditInvoiceDetailDto Detail, decimal NetDifference)>();
        var remainingDifference = difference;

        for (var index = 0; index < eligibleDetails.Count; index++)
        {
            var detail = eligibleDetails[index];
            var vatMultiplier = 1 + ((detail.Vat ?? 0) / 100);
            var netAmount = (detail.SubTotal ?? 0) - (detail.DiscountAmount ?? 0);
            var lineTotalAmount = netAmount * vatMultiplier;

            // The last line takes whatever remains, so the shares add up exactly to the difference
            // despite rounding. With 600 and 400 net at 18% VAT (708 and 472 gross, 1180 in all)
            // and a difference of 180, the first line gets 180*708/1180 = 108 and the last gets
            // 72.
            var lineDifference = index == eligibleDetails.Count - 1
                ? remainingDifference
                : difference * lineTotalAmount / eligibleAmount;

            remainingDifference -= lineDifference;

            // Removes VAT from the share, for example 108/1.18 ≈ 91.53 net, which must not exceed
            // the line's 600 net.
            var lineNetDifference = lineDifference / vatMultiplier;

            if (lineNetDifference > netAmount)
            {
                OnNotify(L["InvoiceTotalAdjustment_LineDiscountUnavailable"], MessageTypes.Warning);
                return false;
            }

            distributions.Add((detail, lineNetDifference));
        }

        foreach (var (detail, lineNetDifference) in distributions)
        {
            detail.DiscountAmount = (detail.DiscountAmount ?? 0) + lineNetDifference;
            // Recomputes the line's VAT amount from its VatBase at rate Vat.
            detail.VatAmount = (detail.VatBase ?? 0) * (detail.Vat ?? 0) / 100;
        }

        return true;
    }

    /// <summary>
    /// Enables campaign actions only for sales documents that have at least one line with a
    /// product, a positive quantity and a positive price. This is the same filter used to build the
    /// analysis request lines.
    /// </summary>
    private bool CanApplyCampaign()
    {
        return IsSalesDocument &&
               Model?.InvoiceDetails?.Any(x => x.ProductId is not null &&
                                              (x.Quantity ?? 0) > 0 &&
                                              (x.UnitPrice ?? 0) > 0) == true;
    }

    private void ScheduleCampaignRefresh()
    {
        if (isDisposed)
        {
            return;
        }

        // Increments the version so that only the most recent scheduled refresh goes on to run.
        // The task is fire-and-forget.
        _ = RefreshCampaignsAsync(++campaignRefreshVersion);
    }

    private async Task RefreshCampaignsAsync(int refreshVersion)
    {
        // A 150 ms debounce: any schedule call within this window makes the earlier version stale.
        await Task.Delay(150);

        if (isDisposed || refreshVersion != campaignRefreshVersion)
        {
            return;
        }

        await RefreshApplicableCampaignsAsync(refreshVersion);
    }

    private async Task OnApplyCampaignAsync(CampaignCalculationCampaignResult campaign)
    {
        // A campaign already present in AppliedCampaignUsages, matched by its id, is never applied
        // twice.
        if (!IsSalesDocument || campaign is null || campaign.Actions.Count == 0 ||
            AppliedCampaignUsages.Any(x => x.CampaignId == campaign.CampaignId))
        {
            return;
        }

        // The ??= keeps the document discount from before the first campaign, so later campaigns
        // do not overwrite the baseline that clearing restores.
        campaignOriginalDocumentDiscount ??= Model!.Discount;

        foreach (var action in campaign.Actions.Where(x => x.SourceLineId is not null))
        {
            if (!invoiceDetailsByCampaignLineId.TryGetValue(action.SourceLineId!.Value, out var detail))
            {
                continue;
            }

            // TryAdd keeps the earliest original value when several campaigns discount the same
            // line.
            campaignOriginalDiscountAmounts.TryAdd(detail, detail.DiscountAmount);
            detail.DiscountAmount = (detail.DiscountAmount ?? 0) + action.DiscountAmount;
            AddCampaignInformation(detail, campaign);
        }

        await AddCampaignGiftsAsync(campaign);

        // A campaign with no line-targeted action puts its whole discount on the document
        // discount.
        if (!campaign.Actions.Any(x => x.SourceLineId is not null))
        {
            Model!.Discount = (Model.Discount ?? 0) + campaign.DiscountAmount;
        }

        pendingCampaignCalculationResult ??= new CampaignCalculationResult();
        pendingCampaignCalculationResult.Campaigns.Add(campaign);

        AddCampaignUsageEntries(campaign);

        // The ToList copy lets items be removed from ApplicableCampaigns while the matches are
        // iterated.
        foreach (var item in ApplicableCampaigns.Where(item => item.CampaignId == campaign.CampaignId).ToList())
        {
            ApplicableCampaigns.Remove(item);
        }

        campaignUsageChanged = true;
        AddOrEditInvoiceDetailDto_PropertyChanged(SelectedRecord, new PropertyChangedEventArgs(nameof(AddOrEditInvoiceDetailDto.Discount)));
    }

    private async Task OnAnalyzeCampaignAsync()
    {
        // Does nothing if the campaign calculation service cannot be resolved from HostManager.
        if (!IsSalesDocument || HostManager.GetService<ICampaignCalculationService>() is not { } service)
        {
            return;
        }

        // Each applied campaign's count is the highest ApplicationCount among its usages, and
        // never less than 1.
        var request = new CampaignCalculationRequest
        {
            DocumentDate = Model!.TransactionDate ?? DateTime.Today,
            TransactionDateTime = Model.TransactionDate ?? DateTime.Now,
            SourceTypeCode = Model.ReceiptType,
            SourceId = Guid.Empty,
            CustomerId = Model.CustomerId,
            CustomerGroupId = Model.Customer?.CustomerGroupId,
            CustomerStatu = Model.Customer?.CustomerStatu,
            PaymentTypeCode = Model.PaymentType,
            CouponCode = CouponCode,
            CustomerBalance = Model.Customer?.Balance,
            SalesChannelCode = Model.ReceiptType,
            AppliedCampaignIds = AppliedCampaignUsages.Select(usage => usage.CampaignId).Distinct().ToList(),
            AppliedCampaignApplicationCounts = AppliedCampaignUsages
                .GroupBy(usage => usage.CampaignId)
                .ToDictionary(group => group.Key, group => Math.Max(1, group.Max(usage => usage.ApplicationCount)))
        };

        foreach (var item in Model.InvoiceDetails.Where(x => x.ProductId is not null && (x.Quantity ?? 0) > 0 && (x.UnitPrice ?? 0) > 0))
        {
            request.Lines.Add(new CampaignCalculationLine
            {
                SourceLineId = Guid.NewGuid(),
                ProductId = item.ProductId!.Value,
                ProductGroupId = item.Product?.ProductGroupId,
                ProductBrandId = item.Product?.ProductBrandId,
                Quantity = item.Quantity ?? 0,
                UnitPrice = item.UnitPrice ?? 0
            });
        }

        var serviceResponse = await service.AnalyzeAsync(request);

        // A failed analysis returns without showing anything.
        if (!serviceResponse.TryEnsureSuccess(out var result))
        {
            return;
        }

        // Builds the dialog around the view named "CampaignAnalysis" and gives up if its view
        // model is not a CampaignAnalysisViewModel.
        var window = new SimpleWindow();
        var viewModel = new SimpleWindowViewModel(null!);
        window.DataContext = viewModel;
        viewModel.Initialize("CampaignAnalysis");
        if (viewModel.CurrentViewModel is not CampaignAnalysisViewModel analysisViewModel)
        {
            return;
        }

        analysisViewModel.SetResult(result, DataCache.Get<List<ProductDto>>("Products"));
        // Closing the analysis view closes the window. ShowDialog then blocks until the window is
        // closed.
        analysisViewModel.Closing += (_, _) => window.Close();
        window.SetDialogOptions(analysisViewModel.SimpleDialogOptions, ApplicationSettings.LayoutSize);
        window.ShowDialog();
    }

    /// <summary>
    /// Adds one usage entry for each action, all sharing the campaign id. This is why the analysis
    /// request groups usages by campaign id.
    /// </summary>
    private void AddCampaignUsageEntries(CampaignCalculationCampaignResult campaign)
    {
        foreach (var action in campaign.Actions)
        {
            AppliedCampaignUsages.Add(new CampaignUsageDto
            {
                CampaignId = campaign.CampaignId,
                CampaignCode = campaign.CampaignCode,
                CampaignName = campaign.CampaignName,
                SourceLineId = action.SourceLineId,
                DiscountAmount = action.DiscountAmount,
                ApplicationCount = campaign.ApplicationCount,
                GiftProductId = action.GiftProductId
            });
        }
    }

    private static void AddCampaignInformation(AddOrEditInvoiceDetailDto detail, CampaignCalculationCampaignResult campaign)
    {
        AddCampaignInformation(detail, campaign.CampaignCode, campaign.CampaignName);
    }

    /// <summary>
    /// Builds "code - name", or only the name when the code is blank, and appends it on a new line
    /// unless it is already present as a whole line. For example, adding "C1 - Spring" to "X" gives
    /// "X" and "C1 - Spring" on separate lines.
    /// </summary>
    private static void AddCampaignInformation(AddOrEditInvoiceDetailDto detail, string? campaignCode, string campaignName)
    {
        var information = string.IsNullOrWhiteSpace(campaignCode)
            ? campaignName
            : campaignCode + " - " + campaignName;

        if (string.IsNullOrWhiteSpace(information) || (detail.CampaignInformation?.Split(Environment.NewLine).Contains(information) ?? false))
        {
            return;
        }

        detail.CampaignInformation = string.IsNullOrWhiteSpace(detail.CampaignInformation)
            ? information
            : detail.CampaignInformation + Environment.NewLine + information;
    }

    /// <summary>
    /// Undoes campaign effects: it restores line discounts, removes the rows in
    /// campaignGiftProductRows, restores the document discount and resets the pending result and
    /// the applicable list. AppliedCampaignUsages is not changed here.
    /// </summary>
    private void ClearAppliedCampaignDiscounts()
    {
        foreach (var original in campaignOriginalDiscountAmounts)
        {
            original.Key.DiscountAmount = original.Value;
        }

        campaignOriginalDiscountAmounts.Clear();

        if (campaignGiftProductRows.Count > 0)
        {
            foreach (var giftDetail in campaignGiftProductRows)
            {
                Model?.InvoiceDetails?.Remove(giftDetail);
            }

            Model?.NotifyInvoiceDetailsChanged();
            // Uses the first gift row as the sender, so this recomputation must run before the
            // list is cleared.
            AddOrEditInvoiceDetailDto_PropertyChanged(campaignGiftProductRows[0], new PropertyChangedEventArgs(nameof(AddOrEditInvoiceDto.GrandTotal)));
            campaignGiftProductRows.Clear();
        }

        if (campaignOriginalDocumentDiscount is not null && Model is not null)
        {
            Model.Discount = campaignOriginalDocumentDiscount;
        }

        // Reset to null so that the next applied campaign captures a fresh baseline discount.
        campaignOriginalDocumentDiscount = null;
        pendingCampaignCalculationResult = null;
        ApplicableCampaigns.Clear();
    }

    /// <summary>
    /// The base hook runs first, then the persistence validation.
    /// </summary>
    protected override async Task OnBeforeSave(AddOrEditInvoiceDto? model)
    {
        await base.OnBeforeSave(model);
        await ValidateBeforePersistAsync();
    }

    protected override async Task OnBeforeUpdate(AddOrEditInvoiceDto? model)
    {
        await base.OnBeforeUpdate(model);
        await ValidateBeforePersistAsync();
        
        // Copies the view model's current detail collection onto the model being updated.
        model.InvoiceDetails = Model.InvoiceDetails;
    }
}
