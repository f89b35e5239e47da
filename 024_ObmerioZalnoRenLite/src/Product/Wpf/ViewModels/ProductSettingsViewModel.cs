/*
 * Backs the product settings page. It keeps the settings model in user settings under the
 * "ProductSettings" key and offers menus of barcode and shelf-label report templates.
 * InitializeAsync loads the template menus and the printer list before the base initialization.
 * The menus come from active files in the report template group whose names end with the current
 * culture suffix.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Settings;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.ViewModels;

public class ProductSettingsViewModel :
    SimpleViewModel<ProductSettingsModel>,
    ISettingsViewModel
{
    private IReadOnlyList<SimpleMenuItem> productBarcodeDocumentMenuItems;
    private IReadOnlyList<SimpleMenuItem> productShelfLabelDocumentMenuItems;
    public IPrinterService PrinterService => HostManager.GetRequiredService<IPrinterService>();
    
    public ProductSettingsViewModel()
    {
        Model = new ProductSettingsModel();
        // Empty lists keep the menu properties non-null until the templates load.
        productBarcodeDocumentMenuItems = [];
        productShelfLabelDocumentMenuItems = [];
    }

    public override async Task InitializeAsync()
    {
        await LoadReportDocumentMenuItemsAsync();
        await PrinterService.LoadAvailablePrintersAsync();
        await base.InitializeAsync();
    }
    public void LoadFromSettings()
    {
        // Falls back to a new default model when nothing is stored; the key must match the one
        // used in SaveSettings.
        var model = userSettingsManager.GetObject<ProductSettingsModel>("ProductSettings", new ProductSettingsModel());
        Model = model;
    }

    public void SaveSettings()
    {
        userSettingsManager.SetObject("ProductSettings", Model);
    }

    public IReadOnlyList<SimpleMenuItem> ProductBarcodeReportDocumentMenuItems => productBarcodeDocumentMenuItems;
    public IReadOnlyList<SimpleMenuItem> ProductShelfLabelReportDocumentMenuItems => productShelfLabelDocumentMenuItems;
    
    private async Task LoadReportDocumentMenuItemsAsync()
    {
        var fileGroup = await FileMetadataCache.GetGroupAsync("ReportTemplates");

        // Without the template group, the user is warned and both menus keep their previous items.
        if (fileGroup is null)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        var files = await FileMetadataCache.GetFilesAsync(fileGroup.Id);
        // Example: with culture name en-US, ProductBarcode_Small_en-US matches while
        // ProductBarcode_Small_de-DE does not. A null file list gives an empty menu.
        productBarcodeDocumentMenuItems = AppCommands.PrepareMenuItems(files?.Where(w => w.FileName.StartsWith("ProductBarcode")
                                                                              && w.FileName.EndsWith("_" + ApplicationSettings.CultureName)
                                                                              && w.FileGroupId == fileGroup.Id
                                                                              && w.IsActive).Cast<IFileDto>().ToList() ?? new List<IFileDto>());
        productShelfLabelDocumentMenuItems = AppCommands.PrepareMenuItems(files?.Where(w => w.FileName.StartsWith("ProductShelfLabel")
                                                                              && w.FileName.EndsWith("_" + ApplicationSettings.CultureName)
                                                                              && w.FileGroupId == fileGroup.Id
                                                                              && w.IsActive).Cast<IFileDto>().ToList() ?? new List<IFileDto>());
        // The menu properties return plain fields without notification, so bindings refresh only
        // through these calls.
        OnPropertyChanged(nameof(ProductBarcodeReportDocumentMenuItems));
        OnPropertyChanged(nameof(ProductShelfLabelReportDocumentMenuItems));
    }
}
