/*
 * Loads a saved invoice into the edit form and lets the user preview which campaigns would apply
 * to it. When an update model is set, the invoice is fetched again from the app service and copied
 * into Model. Each detail row is then rebuilt as a new row object and wired to change handlers
 * before campaign state is reloaded. AnalyzeCampaignAsync builds a calculation request from the
 * header, the customer and the priced lines, sends it to the campaign calculation service, and
 * shows the result in a modal dialog. Both paths return quietly when a precondition fails.
 */
using Autofac;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Constants;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Settings;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.Services;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.ViewModels.Factories;
using Obmerio.Wpf.Windows;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public partial class AddOrEditInvoiceViewModel : AddOrEditViewModel<Guid, AddOrEditInvoiceDto, AddOrEditInvoiceDto, ListOfInvoiceDto, IInvoiceAppService>
{
    public override async Task OnAfterSetUpdateModel(AddOrEditInvoiceDto model)
    {
        await base.OnAfterSetUpdateModel(model);

        // If the fetch fails or returns null, the model passed in is used as it is.
        if ((await appService.GetForEditAsync(model.Id)).TryEnsureSuccess(out AddOrEditInvoiceDto editModel) && editModel != null)
        {
            model = editModel;
        }

        model.ToModel(Model);
        Model.Id = model.Id;
        Model.InternalId = model.InternalId;
        Model.PriceDisplayType = ResolvePriceDisplayType(Model.PriceDisplayType);
        Model.Customer = await GetCustomerAsync(model.CustomerId, false);

        var details = new List<AddOrEditInvoiceDetailDto>();
        // A null detail collection is treated as empty, so Model ends up with no rows rather than
        // a null collection.
        foreach (var detail in model.InvoiceDetails ?? new ObservableCollection<AddOrEditInvoiceDetailDto>())
        {
            // Each row is initialized and given its price display mode before the stored values
            // are copied onto it. Id and IsComplimentary are then set explicitly after the copy.
            var newDetail = new AddOrEditInvoiceDetailDto();
            await newDetail.InitializeAsync();
            ConfigureDetailRowPriceDisplayMode(newDetail);
            details.Add(newDetail);
            detail.ToModel(newDetail);
            newDetail.Id = detail.Id;
            newDetail.IsComplimentary = detail.IsComplimentary;
            // A product found in the cache has its VAT display flag set to the form's current
            // setting. A product missing from the cache leaves the row's Product null.
            var product = GetCachedProduct(detail.ProductId);
            if (product != null)
            {
                product.UseVatIncludedPriceDisplay = UseVatIncludedPrices;
            }
            newDetail.Product = product;
        }

        // All rows are put into one new collection, followed by a single change notification.
        Model.InvoiceDetails = new ObservableCollection<AddOrEditInvoiceDetailDto>(details);
        Model.NotifyInvoiceDetailsChanged();

        // Handlers are attached only after every row is filled. The dirty flag is cleared before
        // tracking is switched on, so the loaded values start out clean.
        foreach (var detail in Model.InvoiceDetails)
        {
            detail.ProductChanged += invoiceDetailProductChangedHandler;
            detail.PropertyChanged += AddOrEditInvoiceDetailDto_PropertyChanged;
            detail.SetIsDirty(false);
            detail.SetIsDirtyActive(true);
        }

        ConfigurePriceDisplayMode();
        SetEvents();
        OnPropertyChanged("IsSalesDocument");

        // The campaign steps run in this order: usages are loaded, gift products are ensured, gift
        // rows get campaign information, and then a refresh is scheduled.
        await LoadCampaignUsagesAsync(Model);
        await EnsureCampaignGiftProductsAsync();
        ApplyCampaignInformationToGiftRows();
        ScheduleCampaignRefresh();
        ((IDelegateCommand)AnalyzeCampaignCommand).RaiseCanExecuteChanged();
    }

    private async Task AnalyzeCampaignAsync()
    {
        // Documents that are not sales documents are never analyzed.
        if (!IsSalesDocument)
            return;

        var campaignService = HostManager.GetService<ICampaignCalculationService>();
        if (campaignService == null)
            return;

        // Without a transaction date, DocumentDate becomes today at midnight and
        // TransactionDateTime the current time. ReceiptType fills both SourceTypeCode and
        // SalesChannelCode. Each campaign's application count is its highest usage count, with a
        // floor of 1. For example, usages with counts 0 and 2 give 2, and a single usage with 0
        // gives 1.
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
            AppliedCampaignIds = AppliedCampaignUsages.Select(usage => usage.CampaignId).Distinct().ToList(),
            AppliedCampaignApplicationCounts = AppliedCampaignUsages
                .GroupBy(usage => usage.CampaignId)
                .ToDictionary(group => group.Key, group => Math.Max(1, group.Max(usage => usage.ApplicationCount)))
        };

        // Rows without a product, or with a null or zero quantity or unit price, are left out.
        // Each included line gets a new random SourceLineId.
        foreach (var detail in Model.InvoiceDetails.Where(x => x.ProductId.HasValue && x.Quantity.GetValueOrDefault() > 0 && x.UnitPrice.GetValueOrDefault() > 0))
        {
            request.Lines.Add(new CampaignCalculationLine
            {
                SourceLineId = Guid.NewGuid(),
                ProductId = detail.ProductId,
                ProductGroupId = detail.Product?.ProductGroupId,
                ProductBrandId = detail.Product?.ProductBrandId,
                Quantity = detail.Quantity.GetValueOrDefault(),
                UnitPrice = detail.UnitPrice.GetValueOrDefault()
            });
        }

        // A failed analysis returns without showing anything.
        if (!(await campaignService.AnalyzeAsync(request)).TryEnsureSuccess(out CampaignAnalysisResult result))
            return;

        var window = new SimpleWindow();
        var windowViewModel = new SimpleWindowViewModel((IViewModelFactory)null);
        window.DataContext = windowViewModel;
        windowViewModel.Initialize("CampaignAnalysis");

        // If the window's current view model is not a CampaignAnalysisViewModel, the dialog is
        // never shown.
        if (windowViewModel.CurrentViewModel is not CampaignAnalysisViewModel analysisViewModel)
            return;

        analysisViewModel.SetResult(result, DataCache.Get<List<ProductDto>>("Products"));
        // Closing the analysis view model closes the window. ShowDialog blocks until that happens.
        analysisViewModel.Closing += (sender, args) => window.Close();
        window.SetDialogOptions(analysisViewModel.SimpleDialogOptions, ApplicationSettings.LayoutSize);
        window.ShowDialog();
    }
}
