/*
 * Runs the invoice list screen. It filters the grid by a date range and optional customer, payment
 * type and shipment status, prints invoices from report templates, starts installment plans, runs
 * e-invoice actions and deletes invoices together with their details. InitializeAsync must run
 * first: it loads the report template group and builds the print menu, and until it sets
 * IsInitialized, picking a menu item does not print. Changes to SelectedRecord re-evaluate the
 * installment and e-invoice commands. The e-invoice handlers resolve their service on each call
 * and report the outcome through OnNotify. Downloaded files go to the temp folder and open with
 * the shell.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Dynamic;
using System.IO;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Xpf;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public class ListOfInvoiceViewModel : ListOfViewModel<Guid,
    AddOrEditInvoiceDto, AddOrEditInvoiceDto,
    ListOfInvoiceDto, IInvoiceAppService>
{
    /// <summary>
    /// Id of the "ReportTemplates" file group, stored by InitializeAsync and used to scope the
    /// template lookup in OnPrintInvoiceCommand; it stays null if the group was not found.
    /// </summary>
    private Guid? reportTemplatesFileGroup;

    private SimpleMenuItem selectedReportDocument;

    /// <summary>
    /// Exposed through CustomerId; when non-null, OnEntityFilter adds an equality filter on the
    /// CustomerId column.
    /// </summary>
    private Guid? customerId;

    private string paymentType;

    private string shipmentStatus;

    /// <summary>
    /// Every e-invoice command except ShowEInvoiceRecordsCommand is enabled only while a record is
    /// selected, and the print command receives the template key as its parameter.
    /// </summary>
    public ListOfInvoiceViewModel(IInvoiceAppService dataService) : base(dataService)
    {
        PrintInvoiceCommand = new AsyncCommand<string>(OnPrintInvoiceCommand, CanPrintInvoiceCommand);
        CreateInstallmentPlanCommand = new AsyncCommand(OnCreateInstallmentPlanCommand, CanCreateInstallmentPlan);
        PrepareEInvoiceCommand = new AsyncCommand(OnPrepareEInvoiceAsync, () => SelectedRecord != null);
        SendEInvoiceAsDraftCommand = new AsyncCommand(OnSendEInvoiceAsDraftAsync, () => SelectedRecord != null);
        RefreshEInvoiceStatusCommand = new AsyncCommand(OnRefreshEInvoiceStatusAsync, () => SelectedRecord != null);
        DownloadEInvoicePdfCommand = new AsyncCommand(OnDownloadEInvoicePdfAsync, () => SelectedRecord != null);
        DownloadEInvoiceXmlCommand = new AsyncCommand(OnDownloadEInvoiceXmlAsync, () => SelectedRecord != null);
        ShowEInvoiceRecordsCommand = new AsyncCommand(OnShowEInvoiceRecordsAsync);

        // The view model listens to its own PropertyChanged so command availability follows the
        // selection without each setter raising it.
        PropertyChanged += OnSelectedRecordChanged;

        ListTitleResourceKey = "Invoice_ListTitle";
        AddViewName = "AddOrEditInvoice";
        EditViewName = "AddOrEditInvoice";
        DuplicateViewName = "AddOrEditInvoice";
        ListDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 600, Width = 1000 };
        // Columns searched by the quick filter text box.
        EntityQuickFilterFields = ["DocumentNumber", "InvoiceNumber", "Remark", "CustomerName"];
        DateRangeFilter = new DateRangeFilterViewModel("TransactionDate", false);
        // Changing the date range reloads the list, which runs OnEntityFilter again with the new
        // range.
        DateRangeFilter.Refresh += async (s, e) => await RefreshAsync();
    }

    public IAsyncCommand CreateInvoice { get; } = new AsyncCommand(async () =>
    {
        await Task.CompletedTask;
    });

    public IAsyncCommand PrintInvoiceCommand { get; }

    public IAsyncCommand CreateInstallmentPlanCommand { get; }

    public IAsyncCommand PrepareEInvoiceCommand { get; }

    public IAsyncCommand SendEInvoiceAsDraftCommand { get; }

    public IAsyncCommand RefreshEInvoiceStatusCommand { get; }

    public IAsyncCommand DownloadEInvoicePdfCommand { get; }

    public IAsyncCommand DownloadEInvoiceXmlCommand { get; }

    public IAsyncCommand ShowEInvoiceRecordsCommand { get; }

    public DateRangeFilterViewModel DateRangeFilter { get; set; }


    /// <summary>
    /// Both services are resolved from HostManager on every access rather than held in fields.
    /// </summary>
    private IFileAppService fileDataService => HostManager.GetRequiredService<IFileAppService>();
    private IAdjustmentAppService adjustmentDataService => HostManager.GetRequiredService<IAdjustmentAppService>();

    private bool CanPrintInvoiceCommand(string arg)
    {
        return SelectedRecord != null;
    }

    /// <summary>
    /// Receipt types that may receive an installment plan; the default string comparer makes the
    /// match case-sensitive.
    /// </summary>
    private static readonly HashSet<string> _installmentEligibleTypes = new()
    {
        "SalesInvoice", "SalesReturnInvoice", "TemporarySalesInvoice"
    };

    private bool CanCreateInstallmentPlan()
    {
        // A null ReceiptType becomes the empty string, which is not in the set, so the command
        // stays disabled.
        return SelectedRecord != null &&
            _installmentEligibleTypes.Contains(SelectedRecord.ReceiptType ?? string.Empty);
    }

    /// <summary>
    /// Only the "SelectedRecord" notification matters here, because every re-raised command's
    /// CanExecute reads SelectedRecord.
    /// </summary>
    private void OnSelectedRecordChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "SelectedRecord")
        {
            CreateInstallmentPlanCommand.RaiseCanExecuteChanged();
            PrepareEInvoiceCommand.RaiseCanExecuteChanged();
            SendEInvoiceAsDraftCommand.RaiseCanExecuteChanged();
            RefreshEInvoiceStatusCommand.RaiseCanExecuteChanged();
            DownloadEInvoicePdfCommand.RaiseCanExecuteChanged();
            DownloadEInvoiceXmlCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Adds this screen's filters to the shared request before the base class runs, so the base
    /// query includes them. Each extra filter is its own And composite holding one equality
    /// descriptor.
    /// </summary>
    protected override async Task OnEntityFilter()
    {
        // The date range contributes only when it has produced a filter, so an unset range does
        // not restrict the list.
        if (DateRangeFilter.Filters != null)
            entityDataSourceRequest.Filters.Add(DateRangeFilter.Filters);

        if (CustomerId != null)
        {
            entityDataSourceRequest.Filters.Add(new CompositeFilterDescriptor
            {
                LogicalOperator = FilterCompositionLogicalOperator.And,
                FilterDescriptors = new FilterDescriptorCollection
                {
                    new FilterDescriptor("CustomerId", FilterOperator.IsEqualTo, CustomerId.Value)
                    {
                        // The explicit MemberType makes the comparison typed as Guid rather than
                        // inferred from the value.
                        MemberType = typeof(Guid)
                    }
                }
            });
        }

        // Null and empty both mean "no payment type filter".
        if (!string.IsNullOrEmpty(PaymentType))
        {
            entityDataSourceRequest.Filters.Add(new CompositeFilterDescriptor
            {
                LogicalOperator = FilterCompositionLogicalOperator.And,
                FilterDescriptors = new FilterDescriptorCollection
                {
                    new FilterDescriptor("PaymentType", FilterOperator.IsEqualTo, PaymentType)
                    {
                        MemberType = typeof(string)
                    }
                }
            });
        }

        if (!string.IsNullOrEmpty(ShipmentStatus))
        {
            entityDataSourceRequest.Filters.Add(new CompositeFilterDescriptor
            {
                LogicalOperator = FilterCompositionLogicalOperator.And,
                FilterDescriptors = new FilterDescriptorCollection
                {
                    new FilterDescriptor("ShipmentStatus", FilterOperator.IsEqualTo, ShipmentStatus)
                    {
                        MemberType = typeof(string)
                    }
                }
            });
        }

        await base.OnEntityFilter();
    }

    public Guid? CustomerId => customerId;

    public string PaymentType => paymentType;

    public string ShipmentStatus => shipmentStatus;


    /// <summary>
    /// The guard repeats the CanExecute check because Execute can be called without CanExecute
    /// being consulted.
    /// </summary>
    private async Task OnPrepareEInvoiceAsync()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        var eInvoiceService = HostManager.GetRequiredService<IEInvoiceService>();
        var record = await eInvoiceService.PrepareInvoiceForApprovalAsync(SelectedRecord.Id);
        // With no error the user sees the localized "prepared" text as information; otherwise the
        // service's error text is shown as a warning.
        OnNotify(record.ErrorMessage ?? L["EInvoiceStatu_Prepared"],
            record.ErrorMessage == null ? MessageTypes.Information : MessageTypes.Warning);
    }

    private async Task OnSendEInvoiceAsDraftAsync()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        var eInvoiceService = HostManager.GetRequiredService<IEInvoiceService>();
        var record = await eInvoiceService.SendInvoiceAsDraftAsync(SelectedRecord.Id);
        OnNotify(record.ErrorMessage ?? L["EInvoiceStatu_Processing"],
            record.ErrorMessage == null ? MessageTypes.Information : MessageTypes.Warning);
    }

    private async Task OnRefreshEInvoiceStatusAsync()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        var eInvoiceService = HostManager.GetRequiredService<IEInvoiceService>();
        var record = await eInvoiceService.RefreshStatusAsync(SelectedRecord.Id);
        if (record.ErrorMessage != null)
            OnNotify(record.ErrorMessage, MessageTypes.Warning);
        else
            OnNotify(L[$"EInvoiceStatu_{record.Status}"] ?? L["EInvoiceStatu_Unknown"], MessageTypes.Information);
    }

    private async Task OnDownloadEInvoicePdfAsync()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        var eInvoiceService = HostManager.GetRequiredService<IEInvoiceService>();
        var bytes = await eInvoiceService.DownloadPdfAsync(SelectedRecord.Id);
        // A null or empty payload counts as a failed download, and no file is written.
        if (bytes is null || bytes.Length == 0)
        {
            OnNotify(L["EInvoiceStatu_Failed"], MessageTypes.Warning);
            return;
        }

        // The file is named after the document number, or the record's Guid when that is null. For
        // example, document number "A-17" gives "efatura_A-17.pdf". A second download for the same
        // invoice overwrites the earlier temp file.
        var fileName = "efatura_" + (SelectedRecord.DocumentNumber ?? SelectedRecord.Id.ToString()) + ".pdf";
        var tempPath = Path.Combine(Path.GetTempPath(), fileName);
        await File.WriteAllBytesAsync(tempPath, bytes);
        // UseShellExecute lets the operating system open the file with the application associated
        // with its extension.
        Process.Start(new ProcessStartInfo(tempPath) { UseShellExecute = true });
    }

    private async Task OnDownloadEInvoiceXmlAsync()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        var eInvoiceService = HostManager.GetRequiredService<IEInvoiceService>();
        var bytes = await eInvoiceService.DownloadXmlAsync(SelectedRecord.Id);
        if (bytes is null || bytes.Length == 0)
        {
            OnNotify(L["EInvoiceStatu_Failed"], MessageTypes.Warning);
            return;
        }

        // Same flow as the PDF download, with the XML payload and an ".xml" name.
        var fileName = "efatura_" + (SelectedRecord.DocumentNumber ?? SelectedRecord.Id.ToString()) + ".xml";
        var tempPath = Path.Combine(Path.GetTempPath(), fileName);
        await File.WriteAllBytesAsync(tempPath, bytes);
        Process.Start(new ProcessStartInfo(tempPath) { UseShellExecute = true });
    }

    private Task OnShowEInvoiceRecordsAsync()
    {
        return AppCommands.ShowListView("ListOfEInvoiceRecord");
    }

    /// <summary>
    /// If the template group is missing, the method warns and returns before setting IsInitialized,
    /// so ReportDocumentMenuItems stays unset and selecting a template never prints.
    /// </summary>
    public override async Task InitializeAsync()
    {
        var reportTemplatesFileGroup = await FileMetadataCache.GetGroupAsync("ReportTemplates");
        if (reportTemplatesFileGroup == null)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        var fileList = await FileMetadataCache.GetFilesAsync(reportTemplatesFileGroup.Id);

        // Stored so OnPrintInvoiceCommand later searches only this group.
        this.reportTemplatesFileGroup = reportTemplatesFileGroup.Id;

        // Keeps active files in this group whose name starts with "Invoice" and ends with "_" plus
        // the current culture name, for example "_en-US". A null file list yields an empty menu.
        var templates = fileList
                ?.Where(w => w.FileName.StartsWith("Invoice") && w.FileName.EndsWith($"_{ApplicationSettings.CultureName}") && w.FileGroupId == reportTemplatesFileGroup.Id && w.IsActive)
                .Cast<IFileDto>()
                .ToList()
            ?? [];

        ReportDocumentMenuItems = AppCommands.PrepareMenuItems(templates);

        // ReportDocumentMenuItems is an auto-property, so the binding is notified explicitly after
        // replacing it.
        OnPropertyChanged(nameof(ReportDocumentMenuItems));

        // The first item is chosen while IsInitialized is still false, so this assignment does not
        // trigger a print. A default saved in the user's invoice settings replaces it when its key
        // matches a menu item.
        SelectedReportDocument = ReportDocumentMenuItems.FirstOrDefault();

        var invoiceSettings = userSettingsManager.GetObject("InvoiceSettings", new InvoiceSettingsModel());
        var defaultInvoiceDocumentName = invoiceSettings?.DefaultInvoiceDocumentName;

        var defaultMenuItem = ReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultInvoiceDocumentName);
        if (defaultMenuItem != null)
        {
            SelectedReportDocument = defaultMenuItem;
        }

        // From here on, every change of SelectedReportDocument prints.
        IsInitialized = true;
    }

    public SimpleMenuItem SelectedReportDocument
    {
        get => selectedReportDocument;
        // Choosing a template doubles as the print action: once initialized, the setter executes
        // PrintInvoiceCommand with the new item's key. A null item passes a null key, which
        // OnPrintInvoiceCommand replaces with SelectedReportDocument.Key.
        set
        {
            SetProperty(ref selectedReportDocument, value);

            OnPropertyChanged(nameof(SelectedReportDocument));

            if (IsInitialized)
            {
                PrintInvoiceCommand.Execute(selectedReportDocument?.Key);
            }
        }
    }

    public ObservableCollection<SimpleMenuItem> ReportDocumentMenuItems { get; set; }

    /// <summary>
    /// An empty key falls back to the selected menu item. Leading underscores are trimmed before
    /// matching, so "_InvoiceA" looks up "InvoiceA". Only a ".repx" file in the template group
    /// qualifies.
    /// </summary>
    private async Task OnPrintInvoiceCommand(string invoiceType)
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        if (string.IsNullOrEmpty(invoiceType))
            invoiceType = SelectedReportDocument.Key;

        (await fileDataService.FirstOrDefaultAsync(
            f => f.FileName == invoiceType.TrimStart('_') && f.FileExtension == ".repx"
                && f.FileGroupId == reportTemplatesFileGroup)).TryGetData(out var file);

        // A missing file and an empty template both end with the "template not found" warning.
        if (file?.FileContent == null || file.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        var invoiceSettings = userSettingsManager.GetObject("InvoiceSettings", new InvoiceSettingsModel());
        // PrintReport receives the template bytes and a callback that fills the report's data
        // sources. Preview is used when the selected item's CommandParameter is "Preview",
        // otherwise it prints. The printer name and copy count come from the user's invoice
        // settings.
        await AppCommands.PrintReport(file.FileContent,
            async objectDataSources =>
            {
                (await adjustmentDataService.FirstOrDefaultAsync(_ => true)).TryGetData(out var adjustment);

                // The data is built for the record selected when the report asks for its data, not
                // when printing was requested.
                var list = await ReportDataUtils.CreateInvoicesInfo(ApplicationSettings, CurrentUser, SelectedRecord.Id,
                    adjustment);

                foreach (var o in objectDataSources)
                {
                    // Only data sources declared with the InvoiceInfo type are swapped for the
                    // built list, and their constructor is cleared. Other data sources are left
                    // untouched.
                    if (o.DataSource is Type && ((Type)o.DataSource) == typeof(InvoiceInfo))
                    {
                        o.Constructor = null;
                        o.DataSource = list;
                    }
                }

                await Task.CompletedTask;
            },
            SelectedReportDocument.CommandParameter.Equals("Preview"),
            invoiceSettings.DefaultInvoicePrinterName,
            invoiceSettings.NumberOfInvoiceCopiesToPrint,
            false);
    }

    private async Task OnCreateInstallmentPlanCommand()
    {
        try
        {
            // Captured into locals here so the model parameters carry the values of the record selected
            // now, even if the selection changes while the editor is open. A missing receipt type
            // defaults to "SalesInvoice" and a missing customer to Guid.Empty.
            var sourceType = SelectedRecord.ReceiptType ?? "SalesInvoice";
            var invoiceId = SelectedRecord.Id;
            var customerId = SelectedRecord.CustomerId ?? Guid.Empty;

            // RefreshAsync is passed so the list reloads after the plan editor finishes. The
            // parameters reach the editor as ExpandoObject members keyed "SourceType", "SourceId"
            // and "CustomerId".
            await AppCommands.ShowCreateView("AddOrEditInstallmentPlan", RefreshAsync,
                onSetModelParameters: (model, mode) =>
                {
                    var data = new ExpandoObject();
                    var values = (IDictionary<string, object>)data;
                    values["SourceType"] = sourceType;
                    values["SourceId"] = invoiceId;
                    values["CustomerId"] = customerId;
                    return Task.FromResult(data);
                });
        }
        catch (Exception ex)
        {
            // Any failure while opening the editor, including a null SelectedRecord, is shown as
            // an error message instead of propagating.
            OnNotify(ex.Message, MessageTypes.Error);
        }
    }

    /// <summary>
    /// OnBeforeDelete can veto the deletion before any dialog appears. Deletion happens in the
    /// confirmation callback, so this method returns before the record is removed.
    /// </summary>
    public override async Task OnDelete()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDeleteMessage"], MessageTypes.Warning);
            return;
        }

        if (!await OnBeforeDelete(SelectedRecord.Id))
            return;

        Msg.Confirm(L["DeleteConfirmationMessage"], async (s, e) =>
        {
            if (e.DialogResult == true)
            {
                // SelectedRecord is read again inside the callback, at confirmation time. The list
                // refreshes whenever the call succeeds, but the success message appears only when
                // the result is true.
                if ((await dataService.DeleteWithDetailsAsync(SelectedRecord.Id)).TryEnsureSuccess(out var result))
                {
                    if (result)
                        OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);

                    await RefreshAsync();
                }
            }
        });

        await Task.CompletedTask;
    }

    /// <summary>
    /// After one confirmation, every item is checked with OnBeforeDelete and vetoed items are
    /// skipped. Each delete reports its own success, and the list refreshes once after the loop.
    /// </summary>
    public override async Task OnDeleteSelected(ValidateRowDeletionArgs args)
    {
        Msg.Confirm(L["DeleteConfirmationMessage"], async (s, e) =>
        {
            if (e.DialogResult == true)
            {
                foreach (var item in args.Items)
                {
                    // Items come from the grid as objects and are cast to the row DTO to get their
                    // Id.
                    var record = item as ListOfInvoiceDto;

                    if (!await OnBeforeDelete(record.Id))
                        continue;

                    if ((await dataService.DeleteWithDetailsAsync(record.Id)).TryEnsureSuccess(out var result))
                    {
                        if (result)
                            OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);
                    }
                }

                await RefreshAsync();
            }
        });
    }
}
