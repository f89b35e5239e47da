/*
 * Part of the invoice add/edit view model that loads report-template menus, adds an invoice
 * balance check to the model's validator, derives price headers from the VAT display mode and
 * keeps invoice totals in step with the detail rows. InitializeAsync reads template files from the
 * file metadata cache and applies the user's saved default documents before it marks the view
 * model initialized. Row handlers add, initialize and remove detail rows. The row PropertyChanged
 * handler recomputes totals from every row, then splits the grand total across payment fields by
 * PaymentType, and schedules a campaign refresh when product, quantity or unit price change.
 */
#nullable enable
using DevExpress.Mvvm;
using DevExpress.Mvvm.Xpf;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Constants;
using Obmerio.Core.Dtos;
using Obmerio.Core.Helpers;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Invoice.Wpf.Validators;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using System.ComponentModel;

using System.Threading.Tasks;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using System.Windows.Input;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.Helpers;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public partial class AddOrEditInvoiceViewModel
: AddOrEditViewModel<System.Guid, AddOrEditInvoiceDto, AddOrEditInvoiceDto, ListOfInvoiceDto, Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices.IInvoiceAppService>
{
  public override async Task InitializeAsync()
  {
    // If the template group is missing, the method returns after the warning, so menus, warehouses
    // and price display mode are not set up and IsInitialized stays false.
    var reportTemplatesFileGroup = await FileMetadataCache.GetGroupAsync("ReportTemplates");
    if (reportTemplatesFileGroup == null)
    {
      OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
      return;
    }
    var files = await FileMetadataCache.GetFilesAsync(reportTemplatesFileGroup.Id);
    this.reportTemplatesFileGroup = reportTemplatesFileGroup.Id;
    // Adds an async rule on the whole DTO to the model's FluentValidation validator, so validation
    // fails with the localized message whenever IsZeroBalanceAsync returns false.
    FluentValidation.DefaultValidatorOptions.WithMessage(
     (Model.ValidatorService as ValidatorService<AddOrEditInvoiceDto>)!.Validator.RuleFor(x => x).MustAsync(
       async (m, cancellation) =>
       {
         return await invoiceValidator.IsZeroBalanceAsync(m);
       }), L["InvoiceBalanceInconsistent"]);
    // Keeps active files in this group whose name starts with "Invoice" and ends with "_" plus the
    // culture name, so with culture en-US a file named Invoice_A4_en-US qualifies. A null file
    // list yields an empty menu.
    ReportDocumentMenuItems = AppCommands.PrepareMenuItems(files?.Where(w => w.FileName.StartsWith("Invoice") && w.FileName.EndsWith("_" + ApplicationSettings.CultureName) && w.FileGroupId == reportTemplatesFileGroup.Id && w.IsActive).Cast<IFileDto>().ToList() ?? []);
    OnPropertyChanged(nameof(ReportDocumentMenuItems));
    // The first item is the fallback, and it is replaced only when the saved
    // DefaultInvoiceDocumentName matches an item key.
    SelectedReportDocument = ReportDocumentMenuItems.FirstOrDefault();
    var savedDefault = userSettingsManager.GetObject<InvoiceSettingsModel>("InvoiceSettings", new InvoiceSettingsModel());
    var defaultInvoiceDocumentName = savedDefault?.DefaultInvoiceDocumentName;
    var invoiceMatch = ReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultInvoiceDocumentName);
    if (invoiceMatch is not null) SelectedReportDocument = invoiceMatch;

    RetailReceiptReportDocumentMenuItems = AppCommands.PrepareMenuItems(files?.Where(w => w.FileName.StartsWith("Retail_Receipt") && w.FileName.EndsWith("_" + ApplicationSettings.CultureName) && w.FileGroupId == reportTemplatesFileGroup.Id && w.IsActive).Cast<IFileDto>().ToList() ?? []);
    OnPropertyChanged(nameof(RetailReceiptReportDocumentMenuItems));
    SelectedRetailReceiptReportDocument = RetailReceiptReportDocumentMenuItems.FirstOrDefault();
    var defaultRetailReceiptDocumentName = savedDefault?.DefaultRetailReceiptDocumentName;
    var retailReceiptMatch = RetailReceiptReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultRetailReceiptDocumentName);
    if (retailReceiptMatch is not null) SelectedRetailReceiptReportDocument = retailReceiptMatch;

    // Barcode templates also need the .repx extension. Their saved default comes from the product
    // settings rather than the invoice settings.
    ProductBarcodeReportDocumentMenuItems = AppCommands.PrepareMenuItems(files?.Where(w => w.FileName.StartsWith("ProductBarcode") && w.FileName.EndsWith("_" + ApplicationSettings.CultureName) && w.FileGroupId == reportTemplatesFileGroup.Id && w.FileExtension == ".repx" && w.IsActive).Cast<IFileDto>().ToList() ?? []);
    OnPropertyChanged(nameof(ProductBarcodeReportDocumentMenuItems));
    var productSettings = userSettingsManager.GetObject<Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Settings.ProductSettingsModel>("ProductSettings", new Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Settings.ProductSettingsModel());
    SelectedProductBarcodeReportDocument = ProductBarcodeReportDocumentMenuItems.FirstOrDefault(item => item.Key == productSettings.DefaultProductBarcodeDocumentName)
      ?? ProductBarcodeReportDocumentMenuItems.FirstOrDefault();
    await LoadWarehousesAsync();
    ConfigurePriceDisplayMode();
    IsInitialized = true;
  }

  /// <summary>
  /// Stock-input receipts default to the buy price and all other receipts to Price1. A null product
  /// gives null.
  /// </summary>
  private decimal? GetDefaultUnitPrice(ProductDto? product)
  {
    return product == null
    ? null
    : IsStockInput
    ? product.BuyPrice
    : product.Price1;
  }

  /// <summary>
  /// A non-blank PriceDisplayType on the model wins over the application default. The match against
  /// "VatIncluded" ignores case, so "vatincluded" is true, and a null model with no default setting
  /// gives false.
  /// </summary>
  public bool UseVatIncludedPrices =>
    string.Equals(
      string.IsNullOrWhiteSpace(Model?.PriceDisplayType)
      ? ApplicationSettings?.GetPropertyValue<string>("Invoice_DefaultPriceDisplayType")
      : Model!.PriceDisplayType,
      "VatIncluded",
      StringComparison.OrdinalIgnoreCase);

  public string SubTotalColumnHeader =>
    $"{L["SubTotal"]} ({L[UseVatIncludedPrices ? "PriceDisplayType_VatIncluded" : "PriceDisplayType_VatExcluded"]})";

  /// <summary>
  /// Null rows or null SubTotalDisplay values count as 0, but a null detail list makes the whole
  /// total null.
  /// </summary>
  public decimal? SubTotalDisplayTotal => Model?.InvoiceDetails?.Sum(s => s?.SubTotalDisplay ?? 0);

  public string LookupPrice1Header => L[UseVatIncludedPrices ? "Price1WithVat" : "Price1"];

  public string LookupPrice2Header => L[UseVatIncludedPrices ? "Price2WithVat" : "Price2"];

  public string LookupPrice3Header => L[UseVatIncludedPrices ? "Price3WithVat" : "Price3"];

  public string LookupPrice4Header => L[UseVatIncludedPrices ? "Price4WithVat" : "Price4"];

  public string LookupPrice5Header => L[UseVatIncludedPrices ? "Price5WithVat" : "Price5"];

  public string LookupBuyPriceHeader => L[UseVatIncludedPrices ? "BuyPriceWithVat" : "BuyPrice"];

  /// <summary>
  /// Only these three receipt types count as stock input, compared case-insensitively. A null Model
  /// or ReceiptType gives false.
  /// </summary>
  public bool IsStockInput => string.Equals(Model?.ReceiptType, "PurchaseInvoice", StringComparison.OrdinalIgnoreCase)
    || string.Equals(Model?.ReceiptType, "SalesReturnInvoice", StringComparison.OrdinalIgnoreCase)
    || string.Equals(Model?.ReceiptType, "TemporaryPurchaseInvoice", StringComparison.OrdinalIgnoreCase);

  /// <summary>
  /// Each access builds a new validator instance.
  /// </summary>
  private InvoiceValidator invoiceValidator => new();

  /// <summary>GridControl ValidateRowDeletion (Handler).</summary>
  private async Task OnDeleteSelected(ValidateRowDeletionArgs args)
  {
    // Passing the GrandTotal name to the row handler makes it recompute totals and the payment
    // split without taking its campaign branch. The campaign refresh is scheduled separately on
    // the next line.
    Model.InvoiceDetails.Remove(SelectedRecord!);
    Model.NotifyInvoiceDetailsChanged();
    AddOrEditInvoiceDetailDto_PropertyChanged(SelectedRecord, new PropertyChangedEventArgs(nameof(Model.GrandTotal)));
    ScheduleCampaignRefresh();
    await Task.CompletedTask;
  }

  private async Task OnAddRow()
  {
    // The row is initialized and set to the current price display mode before it joins the
    // collection. No ProductChanged or PropertyChanged handler is attached here.
    var newRow = new AddOrEditInvoiceDetailDto();
    await newRow.InitializeAsync();
    ConfigureDetailRowPriceDisplayMode(newRow);
    Model.InvoiceDetails.Add(newRow);
    await Task.CompletedTask;
  }

  /// <summary>'RemoveSelectedRow' toolbar butonu için.</summary>
  private async Task OnRemoveSelectedRow()
  {
    // A missing selection only produces a warning and removes nothing.
    if (SelectedRecord == null)
    {
      OnNotify(L["SelectRecordForRemoveMessage"], MessageTypes.Warning);
      return;
    }
    if (Model?.InvoiceDetails == null) return;
    Model.InvoiceDetails.Remove(SelectedRecord);
    Model.NotifyInvoiceDetailsChanged();
    AddOrEditInvoiceDetailDto_PropertyChanged(SelectedRecord, new PropertyChangedEventArgs(nameof(Model.GrandTotal)));
    ScheduleCampaignRefresh();
    await Task.CompletedTask;
  }



  /// <summary>GridControl 'AddingNewRowCommand' event'i için.</summary>
  private async Task OnAddingNewRowCommand(NewRowArgs args)
  {
    // When the grid supplies no item, a fresh detail DTO is created so that a typed row always
    // gets the price display configuration.
    if (args == null) return;
    if (args.Item == null) args.Item = new AddOrEditInvoiceDetailDto();
    if (args.Item is AddOrEditInvoiceDetailDto newModel)
    {
      ConfigureDetailRowPriceDisplayMode(newModel);
    }
  }

  /// <summary>GridControl 'InitNewRowCommand' event'i için.</summary>
  private async Task OnInitNewRowCommand(InitNewRowArgs args)
  {
    if (args == null || args.Item == null) return;
    var model = args.Item;
    if (model is AddOrEditInvoiceDetailDto addOrEditInvoiceDetailDto)
    {
      // The row is initialized and configured first. After that its dirty flag is cleared and
      // dirty tracking switched on, and then the product and property handlers are attached so
      // later edits reach this view model.
      await addOrEditInvoiceDetailDto.InitializeAsync();
      ConfigureDetailRowPriceDisplayMode(addOrEditInvoiceDetailDto);
      addOrEditInvoiceDetailDto.SetIsDirty(false);
      addOrEditInvoiceDetailDto.SetIsDirtyActive(true);
      addOrEditInvoiceDetailDto.ProductChanged += invoiceDetailProductChangedHandler;
      addOrEditInvoiceDetailDto.PropertyChanged += AddOrEditInvoiceDetailDto_PropertyChanged;
    }
  }

  /// <summary>
  /// Invoice Detail
  /// </summary>
  private void AddOrEditInvoiceDetailDto_PropertyChanged(object? sender, PropertyChangedEventArgs e)
  {
    if (Model?.InvoiceDetails == null) return;
    // These two display-only properties refresh only the displayed subtotal sum and do not
    // recompute invoice totals.
    if (e.PropertyName is nameof(AddOrEditInvoiceDetailDto.UseVatIncludedPriceDisplay)
      or nameof(AddOrEditInvoiceDetailDto.SubTotalDisplay)) OnPropertyChanged(nameof(SubTotalDisplayTotal));
    if (e.PropertyName is nameof(AddOrEditInvoiceDetailDto.ProductId)
        or nameof(AddOrEditInvoiceDetailDto.UnitPrice)
        or nameof(AddOrEditInvoiceDetailDto.VatAmount)
      or nameof(AddOrEditInvoiceDetailDto.Quantity)
      or nameof(AddOrEditInvoiceDetailDto.Discount)
        or nameof(AddOrEditInvoiceDetailDto.SubTotal)
          or nameof(AddOrEditInvoiceDetailDto.DiscountAmount)
            or nameof(AddOrEditInvoiceDetailDto.Vat)
              or nameof(AddOrEditInvoiceDetailDto.VatBase)
                or nameof(AddOrEditInvoiceDetailDto.Total)
                  or nameof(AddOrEditInvoiceDetailDto.IsComplimentary)
                    or nameof(AddOrEditInvoiceDto.GrandTotal))
    {
      // Only product, quantity or unit price changes can alter campaign eligibility, so only they
      // schedule a refresh and re-query AnalyzeCampaignCommand.
      if (e.PropertyName is nameof(AddOrEditInvoiceDetailDto.ProductId)
        or nameof(AddOrEditInvoiceDetailDto.Quantity)
        or nameof(AddOrEditInvoiceDetailDto.UnitPrice))
      {
        ScheduleCampaignRefresh();
        AnalyzeCampaignCommand.RaiseCanExecuteChanged();
      }

      // Totals are summed again over all rows on each change rather than adjusted incrementally.
      // For example, rows with Total 100 and 50 and an invoice Discount of 10 give a GrandTotal of
      // 140.
      Model.RowDiscount = Model.InvoiceDetails.Sum(s => s.DiscountAmount);
      Model.Total = Model.InvoiceDetails.Sum(s => s.SubTotal);
      Model.Tax = Model.InvoiceDetails.Sum(s => s.VatAmount);
      Model.GrandTotal = Model.InvoiceDetails.Sum(s => s.Total) - Model.Discount;
      OnPropertyChanged(nameof(SubTotalDisplayTotal));

      // PaymentType is compared case-sensitively. For a single payment type, that field takes the
      // whole grand total and the other two are zeroed. An unrecognized type leaves all three
      // unchanged.
      if (Model.PaymentType == "Cash")
      {
        Model.Cash = Model.GrandTotal;
        Model.CreditCard = 0;
        Model.OnCredit = 0;
      }
      else if (Model.PaymentType == "CreditCard")
      {
        Model.Cash = 0;
        Model.CreditCard = Model.GrandTotal;
        Model.OnCredit = 0;
      }
      else if (Model.PaymentType == "OnCredit")
      {
        Model.Cash = 0;
        Model.CreditCard = 0;
        Model.OnCredit = Model.GrandTotal;
      }
      else if (Model.PaymentType == "Mixed")
      {
        // A new mixed invoice is reset to all cash, which leaves OnCredit at 0. An existing one
        // keeps its Cash and CreditCard, and OnCredit takes the remainder, so with GrandTotal 140,
        // Cash 100 and CreditCard 30, OnCredit is 10.
        if (IsNew)
          Model.Cash = Model.GrandTotal;
        if (IsNew)
          Model.CreditCard = 0;
        Model.OnCredit = Model.GrandTotal - Model.Cash - Model.CreditCard;
      }

      // Invalidate runs after all totals and payment fields are updated, so the model is
      // invalidated once with its final values.
      Model.Invalidate();
    }
  }
}
