/*
 * Backs a retail sales screen with up to five product-group tabs. LoadProductGroupsAsync reloads
 * the shared cache, reads the saved retail settings, and fills each tab's display options. It then
 * fills each tab's header and product list from the group id configured for that tab. The select
 * and decrease commands only raise events, leaving the basket logic to subscribers. The
 * press-and-hold scroll commands share one DispatcherTimer that keeps line-scrolling the last
 * started ScrollViewer until StopScrollCommand or Dispose runs.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Settings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Retail.Wpf.ViewModels;

public sealed class RetailSalesProductGroupsViewModel : Obmerio.Core.ViewModels.BindableBase, IDisposable
{
    /// <summary>
    /// Repeats the scroll step while a scroll button is held. Created once in the constructor and
    /// started only by StartScroll, it ticks on the dispatcher of the thread that built this view
    /// model.
    /// </summary>
    private readonly DispatcherTimer scrollRepeatTimer;
    /// <summary>
    /// Process-wide cache. LoadProductGroupsAsync reloads the "ProductGroups" and "Products"
    /// entries, and ApplyProductGroupTab then reads them.
    /// </summary>
    private readonly DynamicCache dataCache = DynamicCache.Instance;

    /// <summary>
    /// The viewer currently being scrolled; null means no scroll is in progress, and the tick
    /// handler stops the timer when it finds null.
    /// </summary>
    private ScrollViewer? activeScrollViewer;
    /// <summary>
    /// Direction reused by every timer tick until the next StartScroll call changes it.
    /// </summary>
    private bool isScrollUpDirection;


    /// <summary>
    /// Backing fields for the tab headers, written only through the properties so that SetProperty
    /// raises change notification.
    /// </summary>
    private string productGroupTab1Header;
    private string productGroupTab2Header;
    private string productGroupTab3Header;
    private string productGroupTab4Header;
    private string productGroupTab5Header;

    /// <summary>
    /// Get-only collections are cleared and refilled in place, so bindings keep the same instance
    /// across reloads.
    /// </summary>
    public ObservableCollection<RetailSalesProductItem> ProductGroupTab1Products { get; } = new();
    public ObservableCollection<RetailSalesProductItem> ProductGroupTab2Products { get; } = new();
    /// <summary>
    /// Option objects are mutated in place by ConfigureTabDisplayOptions and never replaced.
    /// </summary>
    public RetailSalesTabDisplayOptions ProductGroupTab1DisplayOptions { get; } = new();
    public RetailSalesTabDisplayOptions ProductGroupTab2DisplayOptions { get; } = new();
    public RetailSalesTabDisplayOptions ProductGroupTab3DisplayOptions { get; } = new();
    public RetailSalesTabDisplayOptions ProductGroupTab4DisplayOptions { get; } = new();
    public RetailSalesTabDisplayOptions ProductGroupTab5DisplayOptions { get; } = new();
    public ObservableCollection<RetailSalesProductItem> ProductGroupTab3Products { get; } = new();
    public ObservableCollection<RetailSalesProductItem> ProductGroupTab4Products { get; } = new();
    public ObservableCollection<RetailSalesProductItem> ProductGroupTab5Products { get; } = new();
    /// <summary>
    /// Raised with the tapped item by SelectRetailProductCommand; with no subscriber the command
    /// does nothing.
    /// </summary>
    public event EventHandler<RetailSalesProductItem> RetailProductSelected;

    /// <summary>
    /// Raised with the item by DecreaseRetailProductCommand, in the same way as
    /// RetailProductSelected.
    /// </summary>
    public event EventHandler<RetailSalesProductItem> RetailProductDecreased;
    /// <summary>
    /// Wires the commands and creates the timer without starting it.
    /// </summary>
    public RetailSalesProductGroupsViewModel(RetailSalesViewModel retailSalesViewModel)
    {
        StartScrollUpCommand = new DelegateCommand<ScrollViewer>(OnStartScrollUp);
        StartScrollDownCommand = new DelegateCommand<ScrollViewer>(OnStartScrollDown);
        StopScrollCommand = new DelegateCommand(OnStopScroll);
        SelectRetailProductCommand = new DelegateCommand<RetailSalesProductItem>(OnSelectRetailProduct);
        DecreaseRetailProductCommand = new DelegateCommand<RetailSalesProductItem>(OnDecreaseRetailProduct);

        // 50 ms gives about 20 line steps per second while a button is held.
        scrollRepeatTimer = new DispatcherTimer
        {
            Interval = TimeSpan.FromMilliseconds(50)
        };

        scrollRepeatTimer.Tick += OnScrollRepeatTimerTick;
    }

    private void OnDecreaseRetailProduct(RetailSalesProductItem item)
    {
        RetailProductDecreased?.Invoke(this, item);
    }

    private void OnSelectRetailProduct(RetailSalesProductItem item)
    {
        RetailProductSelected?.Invoke(this, item);
    }
    /// <summary>
    /// Parameter is the ScrollViewer to scroll; a null parameter is ignored by StartScroll.
    /// </summary>
    public DelegateCommand<ScrollViewer> StartScrollUpCommand { get; }

    public DelegateCommand<ScrollViewer> StartScrollDownCommand { get; }

    /// <summary>
    /// Takes no parameter because it stops whichever viewer is active.
    /// </summary>
    public DelegateCommand StopScrollCommand { get; }
    public DelegateCommand<RetailSalesProductItem> SelectRetailProductCommand { get; }
    public DelegateCommand<RetailSalesProductItem> DecreaseRetailProductCommand { get; }
    /// <summary>
    /// Set through the callback passed to ApplyProductGroupTab; empty when the tab has no group or
    /// the group id is not in the cache.
    /// </summary>
    public string ProductGroupTab1Header
    {
        get => productGroupTab1Header;
        set => SetProperty(ref productGroupTab1Header, value);
    }

    public string ProductGroupTab2Header
    {
        get => productGroupTab2Header;
        set => SetProperty(ref productGroupTab2Header, value);
    }
    public string ProductGroupTab3Header
    {
        get => productGroupTab3Header;
        set => SetProperty(ref productGroupTab3Header, value);
    }

    public string ProductGroupTab4Header
    {
        get => productGroupTab4Header;
        set => SetProperty(ref productGroupTab4Header, value);
    }

    public string ProductGroupTab5Header
    {
        get => productGroupTab5Header;
        set => SetProperty(ref productGroupTab5Header, value);
    }

    /// <summary>
    /// Stops the timer and detaches its handler so no further ticks reach this instance, and
    /// releases the held ScrollViewer reference.
    /// </summary>
    public override void Dispose()
    {
        scrollRepeatTimer.Stop();
        scrollRepeatTimer.Tick -= OnScrollRepeatTimerTick;
        activeScrollViewer = null;
    }

    private void OnStartScrollUp(ScrollViewer? scrollViewer)
    {
        StartScroll(scrollViewer, true);
    }

    private void OnStartScrollDown(ScrollViewer? scrollViewer)
    {
        StartScroll(scrollViewer, false);
    }

    /// <summary>
    /// Scrolls one line at once, so a short tap still moves the list, and lets the timer repeat the
    /// step. A second call while the timer runs only switches the viewer and direction, without
    /// restarting the timer.
    /// </summary>
    private void StartScroll(ScrollViewer? scrollViewer, bool isUp)
    {
        if (scrollViewer == null)
        {
            return;
        }

        activeScrollViewer = scrollViewer;
        isScrollUpDirection = isUp;

        ScrollByDirection(scrollViewer, isUp);

        // Guard keeps an already running timer from being restarted, which would reset its
        // interval.
        if (!scrollRepeatTimer.IsEnabled)
        {
            scrollRepeatTimer.Start();
        }
    }

    private void OnStopScroll()
    {
        // Clearing the viewer also makes any tick that is already queued stop the timer instead of
        // scrolling.
        activeScrollViewer = null;
        scrollRepeatTimer.Stop();
    }

    /// <summary>
    /// Runs every 50 ms while enabled and repeats the last direction on the active viewer.
    /// </summary>
    private void OnScrollRepeatTimerTick(object? sender, EventArgs e)
    {
        if (activeScrollViewer == null)
        {
            // Stops the timer for good once there is nothing to scroll, so it does not keep
            // ticking idle.
            scrollRepeatTimer.Stop();
            return;
        }

        ScrollByDirection(activeScrollViewer, isScrollUpDirection);
    }

    /// <summary>
    /// One LineUp or LineDown call per invocation, so the scroll speed depends on the timer
    /// interval.
    /// </summary>
    private static void ScrollByDirection(ScrollViewer scrollViewer, bool isUp)
    {
        if (isUp)
        {
            scrollViewer.LineUp();
            return;
        }

        scrollViewer.LineDown();
    }


    /// <summary>
    /// Order matters: the cache must be reloaded before ApplyProductGroupTab reads it, and options
    /// must be configured before the tabs are filled because each item copies the option values. On
    /// any failure, headers are cleared and options reset to defaults before the exception is
    /// rethrown; tab collections are not cleared, so tabs filled before the failure keep their
    /// items.
    /// </summary>
    public async Task LoadProductGroupsAsync()
    {
        try
        {
            // The reloads are awaited one after another, so a failure in an earlier key skips the
            // later ones.
            await dataCache.ReLoad("ProductGroups");
            await dataCache.ReLoad("Products");
            await dataCache.ReLoad("Customers");

            // A new RetailSettingsModel is passed as the default. The null-conditional reads below
            // still cover a null result, and unset nullable fields fall back to the defaults in
            // ConfigureTabDisplayOptions.
            var settings = HostManager.GetRequiredService<IUserSettingsManager>().GetObject<RetailSettingsModel>("RetailSettings", new());

            // Each tab reads its own numbered group of settings fields; the five calls differ only
            // in that number.
            ConfigureTabDisplayOptions(
                ProductGroupTab1DisplayOptions,
                showProductName: settings?.FrequentProductGroup1ShowProductName,
            showProductCode: settings?.FrequentProductGroup1ShowProductCode,
            showProductPrice: settings?.FrequentProductGroup1ShowProductPrice,
            showProductImage: settings?.FrequentProductGroup1ShowProductImage,
            imageWidth: settings?.FrequentProductGroup1ImageWidth,
            imageHeight: settings?.FrequentProductGroup1ImageHeight,
            productNameFontSize: settings?.FrequentProductGroup1ProductNameFontSize,
            productCodeFontSize: settings?.FrequentProductGroup1ProductCodeFontSize,
            productPriceFontSize: settings?.FrequentProductGroup1ProductPriceFontSize);

            ConfigureTabDisplayOptions(
                ProductGroupTab2DisplayOptions,
                showProductName: settings?.FrequentProductGroup2ShowProductName,
            showProductCode: settings?.FrequentProductGroup2ShowProductCode,
            showProductPrice: settings?.FrequentProductGroup2ShowProductPrice,
            showProductImage: settings?.FrequentProductGroup2ShowProductImage,
            imageWidth: settings?.FrequentProductGroup2ImageWidth,
            imageHeight: settings?.FrequentProductGroup2ImageHeight,
            productNameFontSize: settings?.FrequentProductGroup2ProductNameFontSize,
            productCodeFontSize: settings?.FrequentProductGroup2ProductCodeFontSize,
            productPriceFontSize: settings?.FrequentProductGroup2ProductPriceFontSize);

            ConfigureTabDisplayOptions(
                ProductGroupTab3DisplayOptions,
                showProductName: settings?.FrequentProductGroup3ShowProductName,
            showProductCode: settings?.FrequentProductGroup3ShowProductCode,
            showProductPrice: settings?.FrequentProductGroup3ShowProductPrice,
            showProductImage: settings?.FrequentProductGroup3ShowProductImage,
            imageWidth: settings?.FrequentProductGroup3ImageWidth,
            imageHeight: settings?.FrequentProductGroup3ImageHeight,
            productNameFontSize: settings?.FrequentProductGroup3ProductNameFontSize,
            productCodeFontSize: settings?.FrequentProductGroup3ProductCodeFontSize,
            productPriceFontSize: settings?.FrequentProductGroup3ProductPriceFontSize);

            ConfigureTabDisplayOptions(
                ProductGroupTab4DisplayOptions,
                showProductName: settings?.FrequentProductGroup4ShowProductName,
            showProductCode: settings?.FrequentProductGroup4ShowProductCode,
            showProductPrice: settings?.FrequentProductGroup4ShowProductPrice,
            showProductImage: settings?.FrequentProductGroup4ShowProductImage,
            imageWidth: settings?.FrequentProductGroup4ImageWidth,
            imageHeight: settings?.FrequentProductGroup4ImageHeight,
            productNameFontSize: settings?.FrequentProductGroup4ProductNameFontSize,
            productCodeFontSize: settings?.FrequentProductGroup4ProductCodeFontSize,
            productPriceFontSize: settings?.FrequentProductGroup4ProductPriceFontSize);

            ConfigureTabDisplayOptions(
                ProductGroupTab5DisplayOptions,
                showProductName: settings?.FrequentProductGroup5ShowProductName,
            showProductCode: settings?.FrequentProductGroup5ShowProductCode,
            showProductPrice: settings?.FrequentProductGroup5ShowProductPrice,
            showProductImage: settings?.FrequentProductGroup5ShowProductImage,
            imageWidth: settings?.FrequentProductGroup5ImageWidth,
            imageHeight: settings?.FrequentProductGroup5ImageHeight,
            productNameFontSize: settings?.FrequentProductGroup5ProductNameFontSize,
            productCodeFontSize: settings?.FrequentProductGroup5ProductCodeFontSize,
            productPriceFontSize: settings?.FrequentProductGroup5ProductPriceFontSize);


            // Runs after all options are configured, so every item created here picks up the
            // current option values.
            ApplyProductGroupTab(
                ProductGroupTab1Products,
                settings?.FrequentProductGroup1Id,
                header => ProductGroupTab1Header = header,
                ProductGroupTab1DisplayOptions);

            ApplyProductGroupTab(
                ProductGroupTab2Products,
                settings?.FrequentProductGroup2Id,
                header => ProductGroupTab2Header = header,
                ProductGroupTab2DisplayOptions);
            ApplyProductGroupTab(
                ProductGroupTab3Products,
                settings?.FrequentProductGroup3Id,
                header => ProductGroupTab3Header = header,
                ProductGroupTab3DisplayOptions);
            ApplyProductGroupTab(
                ProductGroupTab4Products,
                settings?.FrequentProductGroup4Id,
                header => ProductGroupTab4Header = header,
                ProductGroupTab4DisplayOptions);
            ApplyProductGroupTab(
                ProductGroupTab5Products,
                settings?.FrequentProductGroup5Id,
                header => ProductGroupTab5Header = header,
                ProductGroupTab5DisplayOptions);
        }
        catch
        {
            // Catch path: every tab is shown as unnamed.
            ProductGroupTab1Header = string.Empty;
            ProductGroupTab2Header = string.Empty;
            ProductGroupTab3Header = string.Empty;
            ProductGroupTab4Header = string.Empty;
            ProductGroupTab5Header = string.Empty;
            // Uses the same defaults the normalizers use for null input: 86 for image size and 11
            // for font size.
            ConfigureTabDisplayOptions(ProductGroupTab1DisplayOptions, true, true, true, true, 86, 86, 11, 11, 11);
            ConfigureTabDisplayOptions(ProductGroupTab2DisplayOptions, true, true, true, true, 86, 86, 11, 11, 11);
            ConfigureTabDisplayOptions(ProductGroupTab3DisplayOptions, true, true, true, true, 86, 86, 11, 11, 11);
            ConfigureTabDisplayOptions(ProductGroupTab4DisplayOptions, true, true, true, true, 86, 86, 11, 11, 11);
            ConfigureTabDisplayOptions(ProductGroupTab5DisplayOptions, true, true, true, true, 86, 86, 11, 11, 11);
            // A bare throw rethrows the original exception with its stack trace, so callers still
            // see the failure.
            throw;
        }
    }

    /// <summary>
    /// Null flags become true, so a missing setting shows that element. Sizes go through the clamp
    /// helpers.
    /// </summary>
    private static void ConfigureTabDisplayOptions(
    RetailSalesTabDisplayOptions options,
    bool? showProductName,
    bool? showProductCode,
    bool? showProductPrice,
    bool? showProductImage,
    int? imageWidth,
    int? imageHeight,
    int? productNameFontSize,
    int? productCodeFontSize,
    int? productPriceFontSize)
    {
        options.ShowProductName = showProductName ?? true;
        options.ShowProductCode = showProductCode ?? true;
        options.ShowProductPrice = showProductPrice ?? true;
        options.ShowProductImage = showProductImage ?? true;

        options.ImageWidth = NormalizeRetailImageSize(imageWidth);
        options.ImageHeight = NormalizeRetailImageSize(imageHeight);

        options.ProductNameFontSize = NormalizeRetailFontSize(productNameFontSize);
        options.ProductCodeFontSize = NormalizeRetailFontSize(productCodeFontSize);
        options.ProductPriceFontSize = NormalizeRetailFontSize(productPriceFontSize);
    }

    /// <summary>
    /// Null becomes 86, then the result is clamped to 64..512. For example, 40 gives 64, 600 gives
    /// 512 and 100 stays 100.
    /// </summary>
    private static int NormalizeRetailImageSize(int? value)
    {
        var normalized = value ?? 86;

        if (normalized < 64)
        {
            return 64;
        }

        if (normalized > 512)
        {
            return 512;
        }

        return normalized;
    }

    /// <summary>
    /// Null becomes 11, then the result is clamped to 8..72. For example, 5 gives 8, 90 gives 72
    /// and 14 stays 14.
    /// </summary>
    private static int NormalizeRetailFontSize(int? value)
    {
        var normalized = value ?? 11;

        if (normalized < 8)
        {
            return 8;
        }

        if (normalized > 72)
        {
            return 72;
        }

        return normalized;
    }
    /// <summary>
    /// Clears the tab first, so an unset group or a group with no matching products leaves an empty
    /// tab. Guid.Empty is treated the same as no group.
    /// </summary>
    private void ApplyProductGroupTab(ObservableCollection<RetailSalesProductItem> target, Guid? productGroupId, Action<string> setHeader, RetailSalesTabDisplayOptions displayOptions)
    {
        target.Clear();

        if (!productGroupId.HasValue || productGroupId.Value == Guid.Empty)
        {
            setHeader(string.Empty);
            return;
        }

        // Looks the group up by its Code. If it is not found, the header is empty but products
        // with that group id are still listed.
        var productGroup = dataCache
            .Get<List<CodeDisplayName<Guid?>>>("ProductGroups")
            .FirstOrDefault(x => x.Code == productGroupId.Value);
        setHeader(productGroup?.DisplayName ?? string.Empty);

        // Keeps only products of this group whose ShowAtRetail is true, so null is excluded.
        // OrderByDescending on the bool puts favorites first, and non-favorites (false or null)
        // follow, each part sorted by name. For example, favorites B and D come before
        // non-favorites A and C, giving B, D, A, C. A null Price1 or Vat becomes 0.
        foreach (var item in dataCache
            .Get<List<ProductDto>>("Products")
            .Where(x => x.ProductGroupId == productGroupId.Value && x.ShowAtRetail == true).OrderByDescending(x => x.IsRetailFavorite == true).ThenBy(x => x.ProductName)
            .Select(x => new RetailSalesProductItem
            {
                Id = x.Id,
                ProductName = x.ProductName,
                ProductCode = x.ProductCode,
                Barcode = x.BarcodeNumber,
                Price = x.Price1 ?? 0m,
                Vat = (decimal)(x.Vat ?? 0),
                UnitType = x.UnitType,
                ShowProductName = displayOptions.ShowProductName,
                ShowProductCode = displayOptions.ShowProductCode,
                ShowProductPrice = displayOptions.ShowProductPrice,
                ShowProductImage = displayOptions.ShowProductImage,
                ImageWidth = displayOptions.ImageWidth,
                ImageHeight = displayOptions.ImageHeight,
                ProductNameFontSize = displayOptions.ProductNameFontSize,
                ProductCodeFontSize = displayOptions.ProductCodeFontSize,
                ProductPriceFontSize = displayOptions.ProductPriceFontSize
            }))
        {
            // Items are added one at a time, so each Add raises its own collection-changed
            // notification.
            target.Add(item);
        }
    }
}
