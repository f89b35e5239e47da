/*
 * Adds invoice line commands, saving of new invoices and refreshing of campaign suggestions to the
 * invoice editing view model. The two commands act on SelectedRecord: one opens a product
 * transaction list for its product, and the other removes it from Model.InvoiceDetails and then
 * schedules a campaign refresh. OnSave handles only records whose Id is empty and passes saved
 * records to the base class. RefreshApplicableCampaignsAsync turns the qualifying invoice lines
 * into a calculation request and fills ApplicableCampaigns with campaigns not yet applied. It uses
 * campaignRefreshVersion to drop results from a refresh that a newer one has replaced.
 */
using DevExpress.Mvvm;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.Wpf.ViewModels;
using System.ComponentModel;
using Obmerio.Wpf.Helpers;
using DevExpress.Xpf.Grid;
using System.Reflection.Metadata.Ecma335;
using System.Text.Json;
using Telerik.Windows.Data;
using System.Windows;
using Microsoft.Extensions.DependencyInjection;
using System.Linq;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.Wpf;
using Obmerio.Wpf.Common;
using System.Windows.Threading;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

/// <summary>
/// ViewModel for adding or editing invoice records.
/// </summary>
public partial class AddOrEditInvoiceViewModel : AddOrEditViewModel<Guid, AddOrEditInvoiceDto,
    AddOrEditInvoiceDto, ListOfInvoiceDto, IInvoiceAppService>
{
    /// <summary>
    /// Shows the product transaction list for the selected invoice line.
    /// </summary>
    /// <returns>A task that completes when the list view is shown.</returns>
    [AsyncCommand]
    public async Task ShowProductTransactionList()
    {
        // Both line commands need a selected invoice line and only show a warning without one.
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        // The lambda reads SelectedRecord when the list view invokes it, not when it is created,
        // so the product filter uses whatever line is selected at that time.
        Action<dynamic> callback = (dynamic options) =>
        {
            options.DateRangeFilter.FilterType = DateRangeFilterType.All;
            options.ProductId = SelectedRecord.ProductId;
        };
        await AppCommands.ShowListView("ListOfProductTransaction", callback);
    }

    /// <summary>
    /// Removes the selected invoice line from the current editing model.
    /// </summary>
    /// <returns>A task that completes when the selected line is removed.</returns>
    [AsyncCommand]
    public async Task RemoveSelectedDetails()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForRemoveMessage"], MessageTypes.Warning);
            return;
        }

        // The line is removed before totals are recalculated, so the new GrandTotal no longer
        // includes it.
        Model.InvoiceDetails.Remove(SelectedRecord);
        Model.NotifyInvoiceDetailsChanged();
        // Raising the GrandTotal change through the line's property handler reuses the same total
        // recalculation that runs when a line is edited.
        AddOrEditInvoiceDetailDto_PropertyChanged(SelectedRecord, new PropertyChangedEventArgs(nameof(AddOrEditInvoiceDto.GrandTotal)));
        ScheduleCampaignRefresh();
        await Task.CompletedTask;
    }

    /// <summary>
    /// Saves the current invoice.
    /// </summary>
    /// <param name="parameter">Optional save parameter.</param>
    /// <returns>A task that completes when the save operation finishes.</returns>
    public override async Task OnSave(string? parameter)
    {
        // A record that already has an Id is saved through the base class, and only new invoices
        // take the add path below.
        if (Model.Id != Guid.Empty)
        {
            await base.OnSave(parameter);
            return;
        }

        IsLoading = true;
        try
        {
            await OnBeforeSave(Model);
            var response = await appService.AddAsync(Model, true);

            // An unsuccessful response returns without calling OnSaveFailed, unlike the null
            // result case below.
            if (!response.TryEnsureSuccess(out var addedModel))
                return;

            if (addedModel == null)
            {
                OnSaveFailed(L["SaveFailedMessage"]);
                return;
            }

            // Copying the new Id means any later save of this model goes through the base update
            // path instead of adding a second invoice.
            Model.Id = addedModel.Id;
            Model.SetIsDirty(false);
            await OnAfterSave(addedModel);
            OnSaveCompleted(addedModel, parameter);
        }
        catch (Exception ex)
        {
            OnSaveFailed(ex);
        }
        finally
        {
            // IsLoading is cleared on every exit, including the early returns and the exception
            // path.
            IsLoading = false;
        }
    }

    /// <summary>
    /// Refreshes campaign suggestions for the current invoice.
    /// </summary>
    /// <param name="refreshVersion">Version used to discard stale refresh results.</param>
    /// <returns>A task that completes when the refresh finishes.</returns>
    private async Task RefreshApplicableCampaignsAsync(int refreshVersion)
    {
        // If no calculation service is registered, the method returns and the existing suggestions
        // stay as they are.
        var campaignCalculationService = HostManager.GetService<ICampaignCalculationService>();
        if (campaignCalculationService is null)
            return;

        if (!CanApplyCampaign())
        {
            ApplicableCampaigns.Clear();
            return;
        }

        // The line map is rebuilt on each refresh because every request gets new line ids.
        invoiceDetailsByCampaignLineId.Clear();

        // A missing TransactionDate falls back to today for DocumentDate and to the current time
        // for TransactionDateTime. The application count for each campaign is the highest count
        // among its usages, but never below 1. For example, usages with counts 0 and 3 give 3, and
        // a single usage with count 0 gives 1.
        var request = new CampaignCalculationRequest
        {
            DocumentDate = Model.TransactionDate ?? DateTime.Today,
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
            AppliedCampaignIds = AppliedCampaignUsages
                .Select(usage => usage.CampaignId)
                .Distinct()
                .ToList(),
            AppliedCampaignApplicationCounts = AppliedCampaignUsages
                .GroupBy(usage => usage.CampaignId)
                .ToDictionary(
                    group => group.Key,
                    group => Math.Max(1, group.Max(usage => usage.ApplicationCount)))
        };

        // Only lines that have a product and a positive quantity and unit price are sent. For
        // example, a line with quantity 2 and unit price 0 is skipped.
        foreach (var detail in Model.InvoiceDetails.Where(x => x.ProductId.HasValue && (x.Quantity ?? 0) > 0 && (x.UnitPrice ?? 0) > 0))
        {
            // A fresh Guid for each line lets results keyed by SourceLineId be mapped back to the
            // invoice detail through invoiceDetailsByCampaignLineId.
            var lineId = Guid.NewGuid();
            invoiceDetailsByCampaignLineId[lineId] = detail;

            request.Lines.Add(new CampaignCalculationLine
            {
                SourceLineId = lineId,
                ProductId = detail.ProductId,
                ProductGroupId = detail.Product?.ProductGroupId,
                ProductBrandId = detail.Product?.ProductBrandId,
                Quantity = detail.Quantity ?? 0,
                UnitPrice = detail.UnitPrice ?? 0
            });
        }

        var response = await campaignCalculationService.CalculateAsync(request);
        // If campaignRefreshVersion has changed while awaiting, a newer refresh has started, so
        // this result is dropped to avoid overwriting newer suggestions.
        if (refreshVersion != campaignRefreshVersion)
            return;

        if (!response.TryEnsureSuccess(out var result))
            return;

        ApplicableCampaigns.Clear();
        // Campaigns that already have an applied usage are left out, so only new options are
        // offered.
        foreach (var campaign in result?.Campaigns ?? [])
        {
            if (AppliedCampaignUsages.Any(usage => usage.CampaignId == campaign.CampaignId))
                continue;

            ApplicableCampaigns.Add(campaign);
        }
    }
}
