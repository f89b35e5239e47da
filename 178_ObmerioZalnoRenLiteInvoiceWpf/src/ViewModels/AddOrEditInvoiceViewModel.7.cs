/*
 * This part of the invoice add/edit view model does two jobs. First, it points report object data
 * sources at invoice information built from the current Model, application settings, current user
 * and the first adjustment record. Second, it turns a campaign calculation result into free gift
 * rows in the invoice details. Gift rows are added to Model.InvoiceDetails and also recorded in
 * campaignGiftProductRows, and they are wired to the same product-change and property-change
 * handlers as other detail rows.
 */
using Autofac;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.DataPager;
using FluentValidation;
using FluentValidation.Results;
using Microsoft.CSharp.RuntimeBinder;
using Obmerio.Core;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Wpf;
using Obmerio.Wpf.Abstractions;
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

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public partial class AddOrEditInvoiceViewModel : AddOrEditViewModel<Guid, AddOrEditInvoiceDto, AddOrEditInvoiceDto, ListOfInvoiceDto, IInvoiceAppService>
{
    private async Task RefreshReportDataSourcesForSelectedInvoiceAsync(IEnumerable<ObjectDataSource> odses)
    {
        // The predicate accepts any record, so this takes whichever adjustment record comes first.
        var adjustmentResult = await adjustmentDataService.FirstOrDefaultAsync(_ => true);
        // If no adjustment record is found, the method returns and leaves every data source as it
        // was.
        if (!adjustmentResult.TryGetData(out var adjustment))
        {
            return;
        }

        var invoicesInfo = await ReportDataUtils.CreateInvoicesInfo(
            ApplicationSettings,
            CurrentUser,
            Model,
            adjustment);

        foreach (var objDataSource in odses)
        {
            // Only sources still declared by type InvoiceInfo are replaced, so sources already
            // holding data or other types are not touched.
            if (objDataSource.DataSource is Type t && t == typeof(InvoiceInfo))
            {
                // Clearing the constructor means the report uses the assigned invoicesInfo object
                // rather than building a new InvoiceInfo from the type.
                objDataSource.Constructor = null;
                objDataSource.DataSource = invoicesInfo;
            }
        }

        await Task.CompletedTask;
    }

    private async Task RefreshReportDataSourcesForTypeAsync(IEnumerable<ObjectDataSource> odses)
    {
        // Same lookup and rule as the selected-invoice refresh: without an adjustment record
        // nothing is rebound.
        var adjustmentResult = await adjustmentDataService.FirstOrDefaultAsync(_ => true);
        if (!adjustmentResult.TryGetData(out var adjustment))
        {
            return;
        }

        var invoicesInfo = await ReportDataUtils.CreateInvoicesInfo(
            ApplicationSettings,
            CurrentUser,
            Model,
            adjustment);

        foreach (var objDataSource in odses)
        {
            if (objDataSource.DataSource is Type t && t == typeof(InvoiceInfo))
            {
                objDataSource.Constructor = null;
                objDataSource.DataSource = invoicesInfo;
            }
        }

        await Task.CompletedTask;
    }

    private async Task<int> AddCampaignGiftsAsync(CampaignCalculationCampaignResult campaign)
    {
        // Actions without a gift product are skipped. Actions naming the same product are merged
        // into one row, and a non-positive GiftQuantity counts as 1. For example, quantities 2 and
        // 0 for one product give a row quantity of 3.
        var giftGroups = campaign.Actions
            .Where(x => x.GiftProductId.HasValue)
            .GroupBy(x => x.GiftProductId!.Value)
            .Select(x => new
            {
                ProductId = x.Key,
                Quantity = x.Sum(y => y.GiftQuantity > 0 ? y.GiftQuantity : 1M)
            })
            .ToList();

        if (giftGroups.Count == 0)
        {
            return 0;
        }

        var addedRowCount = 0;
        foreach (var gift in giftGroups)
        {
            // The product cache is tried first, and the data service is only called on a miss. A
            // product that cannot be loaded drops that gift silently.
            var product = GetCachedProduct(gift.ProductId);
            if (product == null)
            {
                var productResult = await productDataService.GetByIdAsync(gift.ProductId);
                if (!productResult.TryGetData(out product) || product == null)
                {
                    continue;
                }
            }

            if (product == null)
            {
                continue;
            }

            // The product is set to the invoice's current VAT-included display mode before it is
            // attached, so the row shows prices the same way as the other rows.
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
            // The row is marked complimentary with a zero unit price and discount, so the gift
            // adds quantity but no charge.
            detail.IsComplimentary = true;
            detail.UnitPrice = 0;
            detail.Discount = 0;
            AddCampaignInformation(detail, campaign);

            // Dirty state is cleared after the setup assignments and tracking is switched on only
            // afterwards, so the generated values do not count as user edits.
            detail.SetIsDirty(false);
            detail.SetIsDirtyActive(true);
            detail.ProductChanged += invoiceDetailProductChangedHandler;
            detail.PropertyChanged += AddOrEditInvoiceDetailDto_PropertyChanged;
            Model.InvoiceDetails.Add(detail);
            campaignGiftProductRows.Add(detail);
            addedRowCount += gift.Quantity > 0 ? 1 : 0;
        }

        if (addedRowCount > 0)
        {
            // The details are rebuilt as a new collection instance before the change notification
            // is raised.
            Model.InvoiceDetails = new ObservableCollection<AddOrEditInvoiceDetailDto>(Model.InvoiceDetails);
            Model.NotifyInvoiceDetailsChanged();
            // The GrandTotal property name is passed through the same row handler, using the first
            // gift row, so totals are recalculated once for the whole batch.
            AddOrEditInvoiceDetailDto_PropertyChanged(campaignGiftProductRows[0], new PropertyChangedEventArgs(nameof(AddOrEditInvoiceDto.GrandTotal)));
        }

        return addedRowCount;
    }
}
