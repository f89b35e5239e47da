/*
 * Handlers and helpers for the invoice editing view model that keep the bound invoice consistent
 * as the user edits it. Changes to Cash or CreditCard recompute the OnCredit remainder, and a
 * payment type change fills the amounts and the two case definition ids from user settings,
 * falling back to application settings. The VAT-included price mode is pushed onto cached
 * products, detail rows and the price menu. Picking a product fills its detail row from the
 * product cache and rejects duplicates. A customer change reloads the customer and raises the
 * status-derived properties bound by the view.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Window = System.Windows.Window;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public partial class AddOrEditInvoiceViewModel : AddOrEditViewModel<Guid, AddOrEditInvoiceDto, AddOrEditInvoiceDto, ListOfInvoiceDto, IInvoiceAppService>
{
    /// <summary>
    /// Reacts to property changes on the invoice model, dispatching on the property name string, so
    /// a renamed model property silently stops matching here.
    /// </summary>
    private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // A new transaction date can change which campaigns apply, so the campaign refresh is
        // rescheduled.
        if (e.PropertyName == "TransactionDate")
        {
            ScheduleCampaignRefresh();
        }

        decimal? num;
        if (e.PropertyName == "Cash")
        {
            var model = Model;
            var grandTotal = Model.GrandTotal;
            var cash = Model.Cash;
            // OnCredit = GrandTotal - Cash - CreditCard, and it becomes null if any operand is
            // null; e.g. 100 total, 30 cash, 50 card gives 70 after cash and 20 on credit.
            num = ((grandTotal.HasValue & cash.HasValue) ? new decimal?(grandTotal.GetValueOrDefault() - cash.GetValueOrDefault()) : ((decimal?)null));
            var creditCard = Model.CreditCard;
            decimal? onCredit;

            if (!(num.HasValue & creditCard.HasValue))
            {
                onCredit = null;
            }
            else
            {
                onCredit = new decimal?(num.GetValueOrDefault() - creditCard.GetValueOrDefault());
            }
            model.OnCredit = onCredit;
        }
        else if (e.PropertyName == "CreditCard")
        {
            // Same remainder as the Cash branch, so a card amount change also rebalances what
            // stays on credit.
            var model2 = Model;
            var grandTotal2 = Model.GrandTotal;
            var cash2 = Model.Cash;
            num = (grandTotal2.HasValue & cash2.HasValue) ? new decimal?(grandTotal2.GetValueOrDefault() - cash2.GetValueOrDefault()) : ((decimal?)null);
            var creditCard2 = Model.CreditCard;
            decimal? onCredit2;

            if (!(num.HasValue & creditCard2.HasValue))
            {
                onCredit2 = null;
            }
            else
            {
                onCredit2 = new decimal?(num.GetValueOrDefault() - creditCard2.GetValueOrDefault());
            }
            model2.OnCredit = onCredit2;
        }
        else if (e.PropertyName == "PriceDisplayType")
        {
            // Switching between net and VAT-included prices re-flags cached products and detail
            // rows, then the selected row's product and the price menu are refreshed so headers
            // and values match the new mode.
            ConfigurePriceDisplayMode();

            if (selectedRecord?.Product != null)
            {
                selectedRecord.Product.UseVatIncludedPriceDisplay = UseVatIncludedPrices;
            }

            SetPriceMenu(selectedRecord?.Product);
            OnPropertyChanged(nameof(SubTotalColumnHeader));
        }
    }

    /// <summary>
    /// Returns a Guid setting for the given key, or null if it is unset or reading it throws.
    /// </summary>
    private Guid? TryReadGuidSetting(string key)
    {
        try
        {
            // These two keys live inside the InvoiceSettings object rather than as standalone
            // values, so they are read through it with a fresh default model when none is stored.
            if (string.Equals(key, "DefaultCashCaseDefinitionId", StringComparison.Ordinal))
            {
                return userSettingsManager.GetObject<InvoiceSettingsModel>("InvoiceSettings", new InvoiceSettingsModel())?.DefaultCashCaseDefinitionId;
            }
            if (string.Equals(key, "DefaultCreditCardCaseDefinitionId", StringComparison.Ordinal))
            {
                return userSettingsManager.GetObject<InvoiceSettingsModel>("InvoiceSettings", new InvoiceSettingsModel())?.DefaultCreditCardCaseDefinitionId;
            }
            // Any other key is read directly as a nullable Guid with null as its default.
            return userSettingsManager.GetValue<Guid?>(key, null);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// A receipt type change affects campaign eligibility and the stock/sales flags, so it
    /// refreshes campaigns, raises both flags and re-evaluates whether the campaign analysis
    /// command can run.
    /// </summary>
    private void Model_ReceiptTypeChanged(object sender, TextEventArgs e)
    {
        ScheduleCampaignRefresh();
        OnPropertyChanged(nameof(IsStockInput));
        OnPropertyChanged(nameof(IsSalesDocument));
        AnalyzeCampaignCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Applies the current VAT display mode to every non-null product in the "Products" cache
    /// entry, then to each detail row and its product, and finally raises the header and total
    /// properties bound to the grid.
    /// </summary>
    private void ConfigurePriceDisplayMode()
    {
        bool useVatIncludedPrices = UseVatIncludedPrices;
        var products = DataCache.Get<List<ProductDto>>("Products");
        if (products != null)
        {
            foreach (var product in products)
            {
                if (product != null)
                {
                    product.UseVatIncludedPriceDisplay = useVatIncludedPrices;
                }
            }
        }
        // When there is no model or no detail collection the method returns here, so the header
        // and total notifications below are not raised in that case.
        if (Model?.InvoiceDetails == null)
        {
            return;
        }
        foreach (var invoiceDetail in Model.InvoiceDetails)
        {
            if (invoiceDetail != null)
            {
                invoiceDetail.UseVatIncludedPriceDisplay = useVatIncludedPrices;
            }
            if (invoiceDetail?.Product != null)
            {
                invoiceDetail.Product.UseVatIncludedPriceDisplay = useVatIncludedPrices;
            }
        }
        OnPropertyChanged(nameof(SubTotalColumnHeader));
        OnPropertyChanged(nameof(SubTotalDisplayTotal));
        OnPropertyChanged(nameof(LookupPrice1Header));
        OnPropertyChanged(nameof(LookupPrice2Header));
        OnPropertyChanged(nameof(LookupPrice3Header));
        OnPropertyChanged(nameof(LookupPrice4Header));
        OnPropertyChanged(nameof(LookupPrice5Header));
        OnPropertyChanged(nameof(LookupBuyPriceHeader));
    }

    /// <summary>
    /// Null-tolerant per-row variant used when a single detail row is filled from a product.
    /// </summary>
    private void ConfigureDetailRowPriceDisplayMode(AddOrEditInvoiceDetailDto detail)
    {
        if (detail != null)
        {
            detail.UseVatIncludedPriceDisplay = UseVatIncludedPrices;
        }
    }

    /// <summary>
    /// Sets amounts and case definitions for the chosen payment type, given as a string in e.Text.
    /// </summary>
    private void Model_PaymentTypeChanged(object sender, TextEventArgs e)
    {
        ScheduleCampaignRefresh();
        // The user setting wins; the application setting is the fallback, and a missing
        // ApplicationSettings also yields null.
        Guid? defaultCashCaseDefinitionId = TryReadGuidSetting("DefaultCashCaseDefinitionId") ?? ApplicationSettings?.GetPropertyValue<Guid?>("Invoice_CaseDefinitionId");
        Guid? defaultCreditCardCaseDefinitionId = TryReadGuidSetting("DefaultCreditCardCaseDefinitionId") ?? ApplicationSettings?.GetPropertyValue<Guid?>("Invoice_CaseDefinitionId2");
        if (e.Text == "Cash")
        {
            if (!Model.CaseDefinitionId.HasValue)
            {
                // An existing case definition is kept; an empty Guid default is treated as no
                // default and leaves it null.
                Model.CaseDefinitionId = ((defaultCashCaseDefinitionId.HasValue && defaultCashCaseDefinitionId.Value != Guid.Empty) ? defaultCashCaseDefinitionId : null);
            }
            if (Model.CaseDefinitionId2.HasValue)
            {
                Model.CaseDefinitionId2 = null;
            }
            // Full payment in cash: cash takes the whole grand total while card and credit are
            // zeroed and the card case definition is cleared.
            Model.Cash = Model.GrandTotal;
            Model.CreditCard = 0m;
            Model.OnCredit = 0m;
        }
        // Full card payment mirrors the cash case, keeping only the second case definition.
        if (e.Text == "CreditCard")
        {
            if (Model.CaseDefinitionId.HasValue)
            {
                Model.CaseDefinitionId = null;
            }
            if (!Model.CaseDefinitionId2.HasValue)
            {
                Model.CaseDefinitionId2 = ((defaultCreditCardCaseDefinitionId.HasValue && defaultCreditCardCaseDefinitionId.Value != Guid.Empty) ? defaultCreditCardCaseDefinitionId : null);
            }
            Model.Cash = 0m;
            Model.CreditCard = Model.GrandTotal;
            Model.OnCredit = 0m;
        }
        // Fully on credit: both case definitions are cleared and the grand total goes to OnCredit.
        if (e.Text == "OnCredit")
        {
            if (Model.CaseDefinitionId.HasValue)
            {
                Model.CaseDefinitionId = null;
            }
            if (Model.CaseDefinitionId2.HasValue)
            {
                Model.CaseDefinitionId2 = null;
            }
            Model.Cash = 0m;
            Model.CreditCard = 0m;
            Model.OnCredit = Model.GrandTotal;
        }
        // Mixed keeps any amounts already entered and only fills gaps, then derives OnCredit from
        // them.
        if (e.Text == "Mixed")
        {
            if (!Model.CaseDefinitionId.HasValue)
            {
                Model.CaseDefinitionId = ((defaultCashCaseDefinitionId.HasValue && defaultCashCaseDefinitionId.Value != Guid.Empty) ? defaultCashCaseDefinitionId : null);
            }
            if (!Model.CaseDefinitionId2.HasValue)
            {
                Model.CaseDefinitionId2 = ((defaultCreditCardCaseDefinitionId.HasValue && defaultCreditCardCaseDefinitionId.Value != Guid.Empty) ? defaultCreditCardCaseDefinitionId : null);
            }
            // With nothing entered yet, e.g. a total of 100, cash becomes 100 and card 0, so the
            // computed OnCredit below is 0.
            if (!Model.Cash.HasValue)
            {
                Model.Cash = Model.GrandTotal;
            }
            if (!Model.CreditCard.HasValue)
            {
                Model.CreditCard = 0m;
            }
            var model5 = Model;
            var grandTotal5 = Model.GrandTotal;
            var cash5 = Model.Cash;
            var num = (grandTotal5.HasValue && cash5.HasValue) ? new decimal?(grandTotal5.GetValueOrDefault() - cash5.GetValueOrDefault()) : ((decimal?)null);
            decimal? creditCard5 = Model.CreditCard;
            decimal? onCredit3;

            if (!(num.HasValue && creditCard5.HasValue))
            {
                onCredit3 = null;
            }
            else
            {
                onCredit3 = new decimal?(num.GetValueOrDefault() - creditCard5.GetValueOrDefault());
            }
            model5.OnCredit = onCredit3;
        }
    }

    /// <summary>
    /// Handles a product id change on a detail row passed as sender; the method does no awaited
    /// work besides the completed task at its end.
    /// </summary>
    private async Task Model_ItemProductChanged(object sender, Guid? productId)
    {
        if (productId.HasValue)
        {
            AddOrEditInvoiceDetailDto changedRow = sender as AddOrEditInvoiceDetailDto;
            // A product may appear on only one row; the comparison excludes the changed row itself
            // so re-selecting its own product is allowed.
            if (Model.InvoiceDetails.Any((AddOrEditInvoiceDetailDto w) => w != changedRow && w.ProductId == productId.Value))
            {
                changedRow.ProductId = null;
                changedRow.Product = null;
                OnNotify(L["Invoice_DetailProductAlreadyAdded"], MessageTypes.Error);
                return;
            }
            ProductDto productDto = GetCachedProduct(productId.Value);
            // Unknown product: only ProductId is cleared here, unlike the duplicate case which
            // also clears Product.
            if (productDto == null)
            {
                changedRow.ProductId = null;
                OnNotify(L["ProductNotFoundByBarcodeMessage"], MessageTypes.Error);
                return;
            }
            // The cached product takes the current display mode before being attached, so its
            // displayed prices match the grid.
            productDto.UseVatIncludedPriceDisplay = UseVatIncludedPrices;
            ConfigureDetailRowPriceDisplayMode(changedRow);
            changedRow.Product = productDto;
            changedRow.BuyPrice = changedRow.Product.BuyPrice;
            changedRow.Vat = changedRow.Product.Vat;
            // Row values are reset from the product, including discount to 0 and the unit price
            // from the product's default price, and the price menu is rebuilt for it.
            changedRow.Discount = 0m;
            changedRow.UnitType = changedRow.Product.UnitType;
            changedRow.UnitPrice = GetDefaultUnitPrice(changedRow.Product);
            SetPriceMenu(productDto);
        }
        else
        {
            // Clearing the product also clears the row's buy price.
            AddOrEditInvoiceDetailDto changedDetail = sender as AddOrEditInvoiceDetailDto;
            changedDetail.Product = null;
            changedDetail.BuyPrice = null;
        }
        await Task.CompletedTask;
    }


    /// <summary>
    /// Rebuilds the price menu for a product, leaving it empty when the product is null.
    /// </summary>
    public void SetPriceMenu(ProductDto product)
    {
        // The field is replaced first so a null product ends with an empty menu instead of the
        // previous product's prices.
        priceMenuItems = new ObservableCollection<SimpleMenuItem>();
        if (product != null)
        {
            priceMenuItems = new ObservableCollection<SimpleMenuItem>
            {
                new SimpleMenuItem
                {
                    // Keys _1 to _5 carry sale prices and _6 the buy price; headers switch to the
                    // WithVat resource names in VAT-included mode, and a null localized string
                    // becomes empty.
                    Key = "_1",
                    Header = L[UseVatIncludedPrices ? "Price1WithVat" : "Price1"] ?? "",
                    Value = product.Price1Display,
                    SubItems = new ObservableCollection<SimpleMenuItem>()
                },
                new SimpleMenuItem
                {
                    Key = "_2",
                    Header = L[UseVatIncludedPrices ? "Price2WithVat" : "Price2"] ?? "",
                    Value = product.Price2Display,
                    SubItems = new ObservableCollection<SimpleMenuItem>()
                },
                new SimpleMenuItem
                {
                    Key = "_3",
                    Header = L[UseVatIncludedPrices ? "Price3WithVat" : "Price3"] ?? "",
                    Value = product.Price3Display,
                    SubItems = new ObservableCollection<SimpleMenuItem>()
                },
                new SimpleMenuItem
                {
                    Key = "_4",
                    Header = L[UseVatIncludedPrices ? "Price4WithVat" : "Price4"] ?? "",
                    Value = product.Price4Display,
                    SubItems = new ObservableCollection<SimpleMenuItem>()
                },
                new SimpleMenuItem
                {
                    Key = "_5",
                    Header = L[UseVatIncludedPrices ? "Price5WithVat" : "Price5"] ?? "",
                    Value = product.Price5Display,
                    SubItems = new ObservableCollection<SimpleMenuItem>()
                },
                new SimpleMenuItem
                {
                    Key = "_6",
                    Header = L[UseVatIncludedPrices ? "BuyPriceWithVat" : "BuyPrice"] ?? "",
                    Value = product.BuyPriceDisplay,
                    SubItems = new ObservableCollection<SimpleMenuItem>()
                }
            };
        }
        // The field is assigned directly rather than through the setter, so the change is raised
        // explicitly here.
        OnPropertyChanged(nameof(PriceMenuItems));
    }

    public ObservableCollection<SimpleMenuItem> PriceMenuItems
    {
        get => priceMenuItems;
        set => this.SetProperty(ref priceMenuItems, value);
    }

    /// <summary>
    /// Reloads the customer when the invoice's customer id changes.
    /// </summary>
    private async Task Model_CustomerChangedAsync(object sender, Guid? customerId)
    {
        // Campaign discounts applied for the previous customer are removed before the new one is
        // fetched.
        ClearAppliedCampaignDiscounts();
        CustomerDto customer = await GetCustomerAsync(customerId, true);
        // Drops the result if the view model was disposed or the id changed during the await; e.g.
        // selecting A then B quickly discards A's late response.
        if (!isDisposed && Model.CustomerId == customerId)
        {
            Model.Customer = customer;
            NotifyCustomerStatusChanged();
        }
    }

    /// <summary>
    /// Raises the status-derived properties by literal names, which must match the property names
    /// below when they are renamed.
    /// </summary>
    private void NotifyCustomerStatusChanged()
    {
        OnPropertyChanged("CustomerStatu_Active");
        OnPropertyChanged("CustomerStatu_Passive");
        OnPropertyChanged("CustomerStatu_InGrayList");
        OnPropertyChanged("CustomerStatu_InWhiteList");
        OnPropertyChanged("CustomerStatu_InBlackList");
        OnPropertyChanged("CustomerStatu_IsFraud");
        OnPropertyChanged("CustomerStatuDescription");
        OnPropertyChanged("CustomerStatu_Color");
    }

    public bool CustomerStatu_Active => Model.Customer?.CustomerStatu == "Active";
    public bool CustomerStatu_Passive => Model.Customer?.CustomerStatu == "Passive";
    public bool CustomerStatu_InGrayList => Model.Customer?.CustomerStatu == "InGrayList";
    public bool CustomerStatu_InWhiteList => Model.Customer?.CustomerStatu == "InWhiteList";
    public bool CustomerStatu_InBlackList => Model.Customer?.CustomerStatu == "InBlackList";
    public bool CustomerStatu_IsFraud => Model.Customer?.CustomerStatu == "InBlackList";

    /// <summary>
    /// Text describing the customer's status.
    /// </summary>
    public string CustomerStatuDescription
    {
        get
        {
            if (IsInitialized)
            {
                // Builds the resource key from the status, using "Null" when it is empty; e.g.
                // "Passive" looks up "CustomerStatu_PassiveDescription".
                return base.L["CustomerStatu_" + (!string.IsNullOrEmpty(Model.Customer?.CustomerStatu) ? Model.Customer?.CustomerStatu : "Null") + "Description"];
            }
            // Before initialization the raw status string is returned, or null when there is no
            // customer.
            return Model.Customer?.CustomerStatu;
        }
    }

    /// <summary>
    /// Color name for the status badge, returned as a string for the view to bind.
    /// </summary>
    public string CustomerStatu_Color
    {
        get
        {
            if (Model.Customer?.CustomerStatu == "Active")
            {
                return "LightBlue";
            }
            if (Model.Customer?.CustomerStatu == "Passive")
            {
                return "Lavender";
            }
            if (Model.Customer?.CustomerStatu == "InGrayList")
            {
                return "Orange";
            }
            if (Model.Customer?.CustomerStatu == "InWhiteList")
            {
                return "Green";
            }
            if (Model.Customer?.CustomerStatu == "InBlackList")
            {
                return "Red";
            }
            // No customer, a null status or any other status maps to Transparent.
            return "Transparent";
        }
    }

    /// <summary>
    /// Opens the product edit view for the selected detail row.
    /// </summary>
    public virtual Task OnProductDetails()
    {
        // A missing row or a row without a product yields an error notification and an already
        // completed task.
        if (SelectedRecord?.ProductId == null)
        {
            base.OnNotify(base.L["SelectRecordForEditMessage"], MessageTypes.Error);
            return Task.CompletedTask;
        }
        // The product id, not the detail row id, is passed to the edit view.
        return AppCommands.ShowEditView("AddOrEditProduct", SelectedRecord.ProductId.Value);
    }
}
