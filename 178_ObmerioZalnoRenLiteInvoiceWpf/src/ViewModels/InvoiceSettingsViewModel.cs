/*
 * Backs an invoice settings screen by storing an InvoiceSettingsModel under the "InvoiceSettings"
 * user-setting key and by offering two menus of report templates, one for invoices and one for
 * retail receipts. InitializeAsync builds the template menus first, then loads printers, then runs
 * base initialization.
 */
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Settings;
using Obmerio.Wpf;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public class InvoiceSettingsViewModel : SimpleViewModel<InvoiceSettingsModel>, ISettingsViewModel
{
    /// <summary>
    /// Resolved from HostManager on every access instead of being kept in a field.
    /// </summary>
    public IPrinterService PrinterService => HostManager.GetRequiredService<IPrinterService>();

    public InvoiceSettingsViewModel()
    {
        // Empty defaults keep bindings non-null until settings and templates are loaded.
        Model = new();
        _invoiceReportDocumentMenuItems = [];
        _retailReceiptReportDocumentMenuItems = [];
    }

    public override async Task InitializeAsync()
    {
        await LoadReportDocumentMenuItemsAsync();
        await PrinterService.LoadAvailablePrintersAsync();
        await base.InitializeAsync();
    }

    public void LoadFromSettings()
    {
        // A new default model is passed as the fallback for the stored value.
        InvoiceSettingsModel setting = userSettingsManager.GetObject<InvoiceSettingsModel>("InvoiceSettings", new());
        Model = setting;
    }

    public void SaveSettings()
    {
        userSettingsManager.SetObject("InvoiceSettings", Model);
    }

    private IReadOnlyList<SimpleMenuItem> _invoiceReportDocumentMenuItems;
    public IReadOnlyList<SimpleMenuItem> InvoiceReportDocumentMenuItems => _invoiceReportDocumentMenuItems;

    private IReadOnlyList<SimpleMenuItem> _retailReceiptReportDocumentMenuItems;
    public IReadOnlyList<SimpleMenuItem> RetailReceiptReportDocumentMenuItems => _retailReceiptReportDocumentMenuItems;

    private async Task LoadReportDocumentMenuItemsAsync()
    {
        var fileGroup = await FileMetadataCache.GetGroupAsync("ReportTemplates");

        // With no "ReportTemplates" group, both menus keep their earlier contents, which are empty
        // after construction.
        if (fileGroup is null)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Error);
            return;
        }

        var files = await FileMetadataCache.GetFilesAsync(fileGroup.Id);

        // Only active files of this group are kept, sorted by case-sensitive name prefix:
        // "Invoice_A4" would land here and "Retail_Receipt_80mm" in the second list. Key holds the
        // file name and Header the title.
        _invoiceReportDocumentMenuItems = files.Where(file => file.FileName.StartsWith("Invoice") && file.FileGroupId == fileGroup.Id && file.IsActive).Select(file => new SimpleMenuItem()
        {
            Key = file.FileName,
            Header = file.FileTitle
        }).ToList();
        // The list field is swapped rather than changed in place, so bindings refresh only through
        // this notification.
        OnPropertyChanged(nameof(InvoiceReportDocumentMenuItems));

        _retailReceiptReportDocumentMenuItems = files.Where(file => file.FileName.StartsWith("Retail_Receipt") && file.FileGroupId == fileGroup.Id && file.IsActive).Select(file => new SimpleMenuItem()
        {
            Key = file.FileName,
            Header = file.FileTitle
        }).ToList();
        OnPropertyChanged(nameof(RetailReceiptReportDocumentMenuItems));
    }
}
