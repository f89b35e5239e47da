/*
 * Prints barcode labels for the selected record, invoices and retail receipts. Each method loads a
 * .repx template from the report-templates file group and passes its bytes to
 * AppCommands.PrintReport, together with a data-source callback, a preview flag, a printer name
 * and a copy count. When no name is passed, a method falls back to the key of the selected menu
 * document. Leading underscores are stripped from the key to match the stored file name. Printer
 * names and copy counts are read from user settings at call time.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Settings;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;

using System.Windows.Input;

using Obmerio.ZalnoRen.Reports.Reports;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public partial class AddOrEditInvoiceViewModel : AddOrEditViewModel<
    Guid,
    AddOrEditInvoiceDto,
    AddOrEditInvoiceDto,
    ListOfInvoiceDto,
    IInvoiceAppService>
{
    public async Task PrintBarcodes(string? reportName)
    {
        // A null or empty name falls back to the key of the selected barcode menu document.
        if (string.IsNullOrEmpty(reportName))
            reportName = SelectedProductBarcodeReportDocument?.Key;

        var selectedProductBarcodeReportMenuItem = ProductBarcodeReportDocumentMenuItems.FirstOrDefault(x => object.Equals(x.Key, reportName));
        if (selectedProductBarcodeReportMenuItem is null)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Error);
            return;
        }

        // Captures SelectedRecord once, so the awaited lookup and the later data-source callback
        // both use the same record even if the selection changes meanwhile.
        var selectedRecordLocal = SelectedRecord;
        var productSettings = userSettingsManager.GetObject<ProductSettingsModel>("ProductSettings", new());

        // Preview uses the copy count from product settings, while printing derives the count from
        // the record's quantity.
        var isPreview = object.Equals(selectedProductBarcodeReportMenuItem.CommandParameter, "Preview");
        var numberOfBarcodeCopies = productSettings.NumberOfProductBarcodeCopiesToPrint;
        if (!isPreview)
        {
            var quantity = selectedRecordLocal?.Quantity;
            if (quantity is null or <= 0)
            {
                OnNotify(string.Format(L["FieldMustBeGreaterThan"], L["Quantity"], 0), MessageTypes.Error);
                return;
            }

            if (quantity > int.MaxValue)
            {
                OnNotify(string.Format(L["FieldMustContainBetween"], L["Quantity"], 1, int.MaxValue), MessageTypes.Error);
                return;
            }

            // Rounds up, so a quantity of 2.3 prints 3 labels. The checks above keep the result
            // between 1 and int.MaxValue.
            numberOfBarcodeCopies = (int)Math.Ceiling(quantity.Value);
        }

        // Only active templates match here, unlike the invoice and receipt lookups. A failed
        // response returns without any notice.
        var fileResponse = await fileDataService.FirstOrDefaultAsync(f =>
                       f.FileName == reportName.TrimStart('_') &&
                       f.FileExtension == ".repx" &&
                       f.FileGroupId == reportTemplatesFileGroup &&
                       f.IsActive);

        if (!fileResponse.TryGetData(out var fileDto))
            return;

        if (fileDto?.FileContent is null || fileDto.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Error);
            return;
        }

        await AppCommands.PrintReport(fileDto.FileContent, datasources =>
        {
            // Binds product detail info for the captured record to the template's first data
            // source.
            var dataSource = datasources.First();
            dataSource.DataSource = ReportDataUtils.CreateProductDetailInfo(ApplicationSettings, selectedRecordLocal!);
            return Task.CompletedTask;
        }, isPreview, productSettings.DefaultProductBarcodePrinterName, numberOfBarcodeCopies);
    }

    public async Task PrintReport(string invoiceType)
    {
        // A null or empty type falls back to the key of the selected report document.
        if (string.IsNullOrEmpty(invoiceType))
            invoiceType = SelectedReportDocument.Key;

        var fileResponse = await fileDataService.FirstOrDefaultAsync(f =>
                       f.FileName == invoiceType.TrimStart('_') &&
                       f.FileExtension == ".repx" &&
                       f.FileGroupId == reportTemplatesFileGroup);

        if (!fileResponse.TryGetData(out var fileDto))
            return;

        if (fileDto?.FileContent is null || fileDto.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Error);
            return;
        }

        var invoiceSettings = userSettingsManager.GetObject<InvoiceSettingsModel>("InvoiceSettings", new());

        // The preview flag comes from SelectedReportDocument even when invoiceType was passed
        // explicitly. RefreshReportDataSourcesForSelectedInvoiceAsync fills the data sources.
        await AppCommands.PrintReport(fileDto.FileContent, RefreshReportDataSourcesForSelectedInvoiceAsync, SelectedReportDocument.CommandParameter.Equals("Preview"), invoiceSettings.DefaultInvoicePrinterName, invoiceSettings.NumberOfInvoiceCopiesToPrint);
    }

    public async Task PrintRetailReceiptReport(string receiptType)
    {
        if (string.IsNullOrEmpty(receiptType))
            receiptType = SelectedRetailReceiptReportDocument?.Key;

        // Returns without a notice when neither the argument nor a selected receipt document
        // supplies a key.
        if (string.IsNullOrEmpty(receiptType))
            return;

        var fileResponse = await fileDataService.FirstOrDefaultAsync(f =>
                       f.FileName == receiptType.TrimStart('_') &&
                       f.FileExtension == ".repx" &&
                       f.FileGroupId == reportTemplatesFileGroup);

        if (!fileResponse.TryGetData(out var fileDto))
            return;

        if (fileDto?.FileContent is null || fileDto.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Error);
            return;
        }

        var invoiceSettings = userSettingsManager.GetObject<InvoiceSettingsModel>("InvoiceSettings", new());

        // As with invoices, the selected receipt document decides preview.
        // RefreshReportDataSourcesForTypeAsync fills the data sources, and the printer and copy
        // count come from the retail-receipt settings.
        await AppCommands.PrintReport(fileDto.FileContent, RefreshReportDataSourcesForTypeAsync, SelectedRetailReceiptReportDocument!.CommandParameter.Equals("Preview"), invoiceSettings.DefaultRetailReceiptPrinterName, invoiceSettings.NumberOfRetailReceiptCopiesToPrint);
    }
}
