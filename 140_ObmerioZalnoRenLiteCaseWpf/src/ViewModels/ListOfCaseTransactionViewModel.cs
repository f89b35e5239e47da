/*
 * Drives a grid of case transactions that loads through the data service's detail list and narrows
 * it by a date range plus optional transaction type, case definition and group filters.
 * InitializeAsync finds the active receipt report templates for the current culture and fills a
 * menu; after that, picking a menu item prints or previews a receipt for the selected row. Delete
 * runs a chain of checks first: it looks up installment collections tied to the transaction,
 * requires a permission and a confirmation when any exist, rolls them back, and only then deletes.
 * Transactions whose ReceiptId points to an invoice are not edited or deleted here; the user is
 * asked to open the invoice instead. The message-box callbacks are wrapped in TaskCompletionSource
 * so these checks can be awaited in order.
 */
using System.Collections.ObjectModel;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using DevExpress.Data;
using System.Dynamic;
using DevExpress.Mvvm;
using System.Data;
using DevExpress.Mvvm.Xpf;
using Obmerio.Core.Common;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions;
using Obmerio.Wpf.Abstractions;
using DevExpress.Mvvm.Native;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;

public partial class ListOfCaseTransactionViewModel
    : ListOfViewModel<Guid, CreateCaseTransactionInput, UpdateCaseTransactionInput, CaseTransactionDto,
        ICaseTransactionAppService>
{
    /// <summary>
    /// Id of the "ReportTemplates" file group, set by InitializeAsync and used to limit template
    /// lookups when printing; stays null if the group was not found.
    /// </summary>
    private Guid? reportTemplatesFileGroup;
    private SimpleMenuItem selectedReportDocument;

    /// <summary>
    /// Each of these service properties resolves from HostManager on every access rather than being
    /// held in a field.
    /// </summary>
    IFileAppService fileDataService => HostManager.GetRequiredService<IFileAppService>();

    IAdjustmentAppService adjustmentDataService => HostManager.GetRequiredService<IAdjustmentAppService>();

    IInstallmentAppService installmentDataService => HostManager.GetRequiredService<IInstallmentAppService>();

    public DateRangeFilterViewModel DateRangeFilter { get; set; } = new();

    public IAsyncCommand PrintReceiptCommand { get; }

    public ListOfCaseTransactionViewModel(ICaseTransactionAppService dataService) : base(dataService)
    {
        // The string parameter is a template key; an empty one makes the handler use
        // SelectedReportDocument's key.
        PrintReceiptCommand = new AsyncCommand<string>(OnPrintReceiptCommand);
        ListTitleResourceKey = "CaseTransaction_ListTitle";
        AddViewName = "AddCaseTransaction";
        EditViewName = "EditCaseTransaction";
        DuplicateViewName = "AddCaseTransaction";
        ListDialogOptions = new DialogOptions { Size = DialogSize.XLarge, Height = 560, Width = 1000 };
        // The detail list sends the request filters to its SQL, so the quick search runs on the
        // loaded rows instead.
        ModelQuickFilterFields = [nameof(CaseTransactionDto.DocumentNumber), nameof(CaseTransactionDto.Remark), nameof(CaseTransactionDto.CustomerName)];
        // This instance replaces the one from the property initializer, so only this one has its
        // Refresh event wired to reload the list.
        DateRangeFilter = new DateRangeFilterViewModel("TransactionDate", true);
        DateRangeFilter.Refresh += async (s, e) => await RefreshAsync();
        // A failed call returns null instead of throwing, after TryEnsureSuccess has handled the
        // failure result.
        ReadDataMethod = async request => (await dataService.GetDetailListAsync(request)).TryEnsureSuccess(out var data) ? data : null;
    }

    /// <summary>
    /// Opens the invoice editor for the given invoice id and passes RefreshAsync so this list can
    /// reload afterwards.
    /// </summary>
    private Task OpenInvoiceEditAsync(Guid invoiceId) => AppCommands.ShowEditView("AddOrEditInvoice", invoiceId, RefreshAsync);

    public override async Task InitializeAsync()
    {
        var reportTemplatesFileGroup =
            await FileMetadataCache.GetGroupAsync("ReportTemplates");
        // Without the template group, the method returns early and IsInitialized stays false, so
        // selecting a menu item later never triggers printing.
        if (reportTemplatesFileGroup is null)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Error);
            return;
        }

        this.reportTemplatesFileGroup = reportTemplatesFileGroup.Id;

        var files = await FileMetadataCache.GetFilesAsync(
            reportTemplatesFileGroup.Id);

        // Keeps active files in the group whose names start with "Receipt" and end with an
        // underscore plus the culture name; with culture "en-US", "Receipt_A4_en-US" matches and
        // "Receipt_A4_de-DE" does not.
        var files2 = files?.Where(w =>
                w.FileName!.StartsWith("Receipt") && w.FileName!.EndsWith($"_{ApplicationSettings.CultureName}") &&
                w.FileGroupId == reportTemplatesFileGroup.Id && w.IsActive)
            .Cast<IFileDto>().ToList();
        files2 ??= [];

        ReportDocumentMenuItems = AppCommands.PrepareMenuItems(files2);

        OnPropertyChanged(nameof(ReportDocumentMenuItems));
        // This selection happens while IsInitialized is still false, so the setter only stores it
        // and does not print.
        SelectedReportDocument = ReportDocumentMenuItems.FirstOrDefault();

        var receiptOptions =
            userSettingsManager.GetObject<ReceiptSettingsModel>("ReceiptSettings", new ReceiptSettingsModel());
        var defaultReceiptDocumentName = receiptOptions?.DefaultReceiptDocumentName;
        // A stored default receipt name replaces the first item when a menu key matches it
        // exactly; no match leaves the first item selected.
        var selected = ReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultReceiptDocumentName);
        if (selected is not null)
        {
            SelectedReportDocument = selected;
        }

        IsInitialized = true;
    }

    public SimpleMenuItem SelectedReportDocument
    {
        get => selectedReportDocument;
        set
        {
            selectedReportDocument = value;
            OnPropertyChanged(nameof(SelectedReportDocument));
            // Once initialization is done, every new selection prints at once, using the chosen
            // item's key as the template name.
            if (IsInitialized)
                PrintReceiptCommand.Execute(selectedReportDocument?.Key!);
        }
    }

    public ObservableCollection<SimpleMenuItem> ReportDocumentMenuItems { get; set; }

    async Task OnPrintReceiptCommand(string invoiceType)
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Error);
            return;
        }

        // Falls back to the current menu selection when the command is invoked without a key.
        if (string.IsNullOrEmpty(invoiceType))
            invoiceType = SelectedReportDocument.Key!;

        // Leading underscores are trimmed from the key before matching, so "_Receipt_en-US" looks
        // up a file named "Receipt_en-US" with the ".repx" extension in the cached template group.
        var result = await fileDataService.FirstOrDefaultAsync(f =>
            f.FileName == invoiceType.TrimStart('_') &&
            f.FileExtension == ".repx" && f.FileGroupId == reportTemplatesFileGroup);

        result.TryGetData(out var report);
        if (report == null || report.FileContent == null ||
            report.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Error);
            return;
        }

        // Called by PrintReport with the report's object data sources; it fetches all adjustments,
        // uses the first one (or null when there are none), and builds the receipt data for the
        // selected row.
        async Task Setup(IEnumerable<DevExpress.DataAccess.ObjectBinding.ObjectDataSource> odsList)
        {
            var adjustments =
                await adjustmentDataService.GetAllAsync();
            adjustments.TryGetData(out var adjustmentsData);

            var adjustment = adjustmentsData?.FirstOrDefault();

            var receiptsInfo = await ReportDataUtils.CreateReceiptsInfo(ApplicationSettings, CurrentUser,
                SelectedRecord!.Id, adjustment);

            foreach (var ods in odsList)
            {
                // Only sources declared with the CaseTransactionInfo type are replaced; clearing
                // Constructor makes the source use the prepared instance instead of creating a new
                // object.
                if (ods.DataSource is Type dataSourceType && dataSourceType == typeof(CaseTransactionInfo))
                {
                    ods.Constructor = null;
                    ods.DataSource = receiptsInfo;
                }
            }

            await Task.CompletedTask;
        }

        var receiptOptions =
            userSettingsManager.GetObject<ReceiptSettingsModel>(
                "ReceiptSettings", new ReceiptSettingsModel());

        // The printer name and copy count come from the same ReceiptSettings object that supplies
        // the default template in InitializeAsync.
        var defaultReceiptPrinterName = receiptOptions.DefaultReceiptPrinterName;
        var numberOfReceiptCopiesToPrint = receiptOptions.NumberOfReceiptCopiesToPrint;

        // Preview is shown only when the selected menu item's CommandParameter equals "Preview";
        // otherwise the report goes straight to the configured printer.
        await AppCommands.PrintReport(report.FileContent, setDataSource: Setup,
            showPreview: selectedReportDocument.CommandParameter.Equals("Preview"),
            printerName: defaultReceiptPrinterName,
            copies: numberOfReceiptCopiesToPrint);
    }

    /// <summary>
    /// Returns true only when deletion may continue. Any installment collection on the transaction
    /// requires the "RollbackInstallmentCollection" permission and a confirmation. An
    /// invoice-linked transaction then always ends in false. The rollback itself happens later,
    /// after the delete is confirmed.
    /// </summary>
    public override async Task<bool> OnBeforeDelete(Guid id)
    {
        var collectionsResult = await installmentDataService.GetCollectionsByCaseTransactionIdAsync(id);
        // A failed lookup blocks the delete, so collections cannot be skipped by an error.
        if (collectionsResult.IsSuccess == false)
        {
            OnNotify(L["OperationFailed"], MessageTypes.Error);
            return false;
        }

        if (collectionsResult.Data?.Count > 0)
        {
            if (CurrentUser.HasPermission("RollbackInstallmentCollection") == false)
            {
                OnNotify(L["CaseTransaction_InstallmentPaymentCannotBeDeleted"], MessageTypes.Error);
                return false;
            }

            var rollbackConfirmed = await ConfirmInstallmentRollbackAsync();

            if (rollbackConfirmed == false)
                return false;
        }

        return await ConfirmOrRedirectDeleteIfInvoiceLinkedAsync(id);
    }

    /// <summary>
    /// Turns the callback-based confirmation into an awaitable bool; a dialog closed without an
    /// answer (null DialogResult) counts as no.
    /// </summary>
    Task<bool> ConfirmInstallmentRollbackAsync()
    {
        var tcs = new TaskCompletionSource<bool>();

        Msg.Confirm(L["CaseTransaction_InstallmentPaymentRollbackConfirm"],
            (_, e) => { tcs.TrySetResult(e.DialogResult ?? false); });

        return tcs.Task;
    }

    /// <summary>
    /// Returns as soon as the confirmation dialog is shown; the rollback, delete and refresh run
    /// later in the dialog callback.
    /// </summary>
    public override async Task OnDelete()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDeleteMessage"], MessageTypes.Error);
            return;
        }

        var isContinue = await OnBeforeDelete(SelectedRecord.Id);
        if (isContinue == false)
        {
            return;
        }

        Msg.Confirm(L["DeleteConfirmationMessage"], async (_, e) =>
        {
            if (e.DialogResult ?? false)
            {
                // SelectedRecord is read when the user answers, not when OnDelete started.
                var caseTransaction = SelectedRecord;
                // Collections are rolled back before the delete, and a failed rollback stops it,
                // so the transaction is never deleted while its collections remain applied.
                var rollbackSucceeded = await RollbackInstallmentCollectionsAsync(caseTransaction.Id);
                if (rollbackSucceeded == false)
                {
                    return;
                }

                var result = await dataService.DeleteWithDetailsAsync(caseTransaction);
                if (!result.TryEnsureSuccess(out var succeeded))
                {
                    return;
                }

                // A successful call that reports false shows no success message, but the list is
                // still refreshed.
                if (succeeded)
                {
                    OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);
                }

                await RefreshAsync();
            }
        });

        await Task.CompletedTask;
    }

    public override async Task OnDeleteSelected(ValidateRowDeletionArgs args)
    {
        // A single confirmation covers all rows, then each row goes through OnBeforeDelete on its
        // own, so its permission, rollback and invoice prompts can appear once per row.
        Msg.Confirm(L["DeleteConfirmationMessage"], async (_, e) =>
        {
            if (e.DialogResult ?? false)
            {
                // Items that are not CaseTransactionDto, and rows that fail a check, rollback or
                // delete, are skipped without stopping the loop; the list refreshes once after the
                // last row.
                foreach (var item in args.Items)
                    if (item is CaseTransactionDto caseTransactionDto)
                    {
                        var isDeleteReady = await OnBeforeDelete(caseTransactionDto.Id);
                        if (isDeleteReady == false)
                            continue;

                        var rollbackSucceeded = await RollbackInstallmentCollectionsAsync(caseTransactionDto.Id);
                        if (rollbackSucceeded == false)
                            continue;

                        var result = await dataService.DeleteWithDetailsAsync(caseTransactionDto);
                        if (result.TryEnsureSuccess(out var succeeded) == false || succeeded == false)
                            continue;

                        OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);
                    }

                await RefreshAsync();
            }
        });
    }

    /// <summary>
    /// Reads the collections again rather than reusing the result from OnBeforeDelete. A failed
    /// read or null data returns false, an empty list returns true without calling rollback, and
    /// otherwise the rollback call must succeed and report true.
    /// </summary>
    async Task<bool> RollbackInstallmentCollectionsAsync(Guid caseTransactionId)
    {
        var collectionsResult = await installmentDataService.GetCollectionsByCaseTransactionIdAsync(caseTransactionId);
        if (collectionsResult.TryEnsureSuccess(out var collections) == false || collections == null)
        {
            OnNotify(L["OperationFailed"], MessageTypes.Error);
            return false;
        }

        if (collections.Count == 0)
            return true;

        var rollbackResult = await installmentDataService.RollbackPaymentByCaseTransactionIdAsync(caseTransactionId);
        if (rollbackResult.TryEnsureSuccess(out var rollbackSucceeded) == false || rollbackSucceeded == false)
        {
            OnNotify(L["OperationFailed"], MessageTypes.Error);
            return false;
        }

        return true;
    }

    public override async Task OnUpdateSelected(RowValidationArgs args)
    {
        var row = args.Item as CaseTransactionDto;
        // Only changed rows that already exist (non-empty Id) are checked; new rows and unchanged
        // rows go straight to the base save.
        if (row != null && row.IsDirty && row.Id != Guid.Empty)
        {
            var invoiceInfo = await GetInvoiceInfoFromCaseTransactionAsync(row.Id);
            if (invoiceInfo is not null)
            {
                // For an invoice-linked row the base save is skipped whatever the user answers,
                // and the refresh reloads the rows, so the inline change does not stay in the
                // grid.
                await ConfirmOpenInvoiceFromCaseAsync(invoiceInfo.Value.DocumentNumber, invoiceInfo.Value.DocumentDate);
                await RefreshAsync();
                return;
            }
        }

        await base.OnUpdateSelected(args);
    }

    /// <summary>
    /// Gets the invoice link from a transaction's ReceiptId, which must be "Fatura" (any letter
    /// case) followed by a Guid. For example, "FATURA3f2504e0-4f89-11d3-9a0c-0305e82c3301" yields
    /// that Guid. A failed fetch, a blank value, another prefix, an unparsable rest or an empty
    /// Guid all give null. The date slot carries the TransactionDate.
    /// </summary>
    async Task<(Guid Id, string DocumentNumber, DateTime? DocumentDate)?> GetInvoiceInfoFromCaseTransactionAsync(Guid caseTransactionId)
    {
        var result = await dataService.GetByIdAsync(caseTransactionId);
        if (result.TryGetData(out var caseTransaction) == false || caseTransaction is null)
        {
            return null;
        }

        if (string.IsNullOrWhiteSpace(caseTransaction.ReceiptId))
        {
            return null;
        }

        if (caseTransaction.ReceiptId.StartsWith("Fatura", StringComparison.OrdinalIgnoreCase) == false)
        {
            return null;
        }

        if (Guid.TryParse(caseTransaction.ReceiptId.Substring("Fatura".Length), out var receiptId) == false ||
            receiptId == Guid.Empty)
        {
            return null;
        }

        return (receiptId, caseTransaction.DocumentNumber, caseTransaction.TransactionDate);
    }

    Task<bool> ConfirmOpenInvoiceFromCaseAsync(string? documentNumber, DateTime? documentDate)
    {
        var taskCompletionSource = new TaskCompletionSource<bool>();
        // Missing values show as "-"; the date uses the current culture's short date pattern.
        var formattedDocumentNumber = string.IsNullOrWhiteSpace(documentNumber) ? "-" : documentNumber;
        var formattedDocumentDate = documentDate?.ToString("d") ?? "-";

        Msg.Confirm(string.Format(L["CaseTransaction_InvoiceLinkedOpenInvoiceConfirm"], formattedDocumentNumber, formattedDocumentDate),
            (s, e) => { taskCompletionSource.TrySetResult(e.DialogResult ?? false); });

        return taskCompletionSource.Task;
    }

    /// <summary>
    /// Resolves true when the transaction has no invoice link. When it is linked, it resolves
    /// false, whether or not the user chooses to open the invoice, so a linked transaction is never
    /// deleted from this list.
    /// </summary>
    Task<bool> ConfirmOrRedirectDeleteIfInvoiceLinkedAsync(Guid id)
    {
        var taskCompletionSource = new TaskCompletionSource<bool>();

        async Task RedirectIfInvoiceLinkedAsync()
        {
            var invoiceInfo = await GetInvoiceInfoFromCaseTransactionAsync(id);
            if (invoiceInfo is null)
            {
                taskCompletionSource.TrySetResult(true);
                return;
            }

            var (receiptId, documentNumber, documentDate) = invoiceInfo.Value;
            var shouldOpenInvoice = await ConfirmOpenInvoiceFromCaseAsync(documentNumber, documentDate);
            if (shouldOpenInvoice)
            {
                await OpenInvoiceEditAsync(receiptId);
            }

            taskCompletionSource.TrySetResult(false);
        }

        // The inner task is not awaited; the returned TaskCompletionSource task finishes when the
        // inner task sets a result.
        _ = RedirectIfInvoiceLinkedAsync();

        return taskCompletionSource.Task;
    }

    public override async Task OnEdit()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Error);
            return;
        }

        var result = await dataService.GetByIdAsync(SelectedRecord.Id);
        // A failed fetch stops here; a successful but null result falls through to the normal edit
        // view.
        if (result.TryEnsureSuccess(out var caseTransaction) == false)
        {
            return;
        }

        // Uses the same "Fatura" plus Guid rule as GetInvoiceInfoFromCaseTransactionAsync. A
        // linked transaction never opens its own edit view; the invoice editor opens only if the
        // user agrees.
        if (caseTransaction != null &&
            string.IsNullOrWhiteSpace(caseTransaction.ReceiptId) == false &&
            caseTransaction.ReceiptId.StartsWith("Fatura", StringComparison.OrdinalIgnoreCase) &&
            Guid.TryParse(caseTransaction.ReceiptId.Substring("Fatura".Length), out var receiptId) &&
            receiptId != Guid.Empty)
        {
            var shouldOpenInvoice = await ConfirmOpenInvoiceFromCaseAsync(caseTransaction.DocumentNumber, caseTransaction.TransactionDate);
            if (shouldOpenInvoice)
            {
                await OpenInvoiceEditAsync(receiptId);
            }

            return;
        }

        await base.OnEdit();
    }

    /// <summary>
    /// Builds the starting values for the editor and ignores the object returned by the base call.
    /// Only Add mode gets defaults; every other mode returns an empty object.
    /// </summary>
    public override async Task<ExpandoObject> OnSetModelParameters(ExpandoObject model, CrudViewMode crudViewMode)
    {
        await base.OnSetModelParameters(model, crudViewMode);

        var parameters = new ExpandoObject();
        if (crudViewMode == CrudViewMode.Add)
        {
            // New records start with InternalId 0, both dates set to now, an empty document number
            // and no customer or remark.
            parameters.TryAdd("InternalId", 0);
            parameters.TryAdd("TransactionDate", DateTime.Now);
            parameters.TryAdd("DocumentDate", DateTime.Now);
            parameters.TryAdd("DocumentNumber", string.Empty);
            parameters.TryAdd("CustomerId", null);
            parameters.TryAdd("Remark", null);
            dynamic dynModel = model;
            IDictionary<string, object?> modelValues = model;
            // Reads ReceiptId through the dictionary view of the ExpandoObject, so a missing key
            // or a non-string value gives null instead of a runtime binder error.
            string? receiptId = dynModel != null && modelValues.ContainsKey("ReceiptId")
                ? modelValues["ReceiptId"] as string
                : null;
            if (!string.IsNullOrWhiteSpace(receiptId) &&
                receiptId.StartsWith("Fatura", StringComparison.OrdinalIgnoreCase))
            {
                // A starting model that carries an invoice link ("Fatura" prefix) gets ReceiptId
                // set to null, so the new record is not tied to that invoice.
                parameters.TryAdd("ReceiptId", null);
            }
        }

        return parameters;
    }


    string transactionType;

    public string TransactionType => transactionType;

    Guid? caseDefinitionId;

    /// <summary>
    /// Only this filter value has a setter; TransactionType and CaseTransactionGroupId can only be
    /// read.
    /// </summary>
    public Guid? CaseDefinitionId { get => caseDefinitionId; set => caseDefinitionId = value; }

    Guid? caseTransactionGroupId;

    public Guid? CaseTransactionGroupId => caseTransactionGroupId;

    /// <summary>
    /// Appends the date range and then each filter value that is set to the request's filter list,
    /// each as its own And composite with one equality test, before the base filtering runs.
    /// </summary>
    protected override async Task OnEntityFilter()
    {
        if (DateRangeFilter.Filters is not null)
        {
            entityDataSourceRequest.Filters.Add(DateRangeFilter.Filters);
        }

        // Ek CaseTransactionDto-specific filtreler
        if (!string.IsNullOrEmpty(TransactionType))
        {
            var inlineFilterDescriptorTransactionType = new CompositeFilterDescriptor()
            {
                LogicalOperator = FilterCompositionLogicalOperator.And,
                FilterDescriptors = new FilterDescriptorCollection()
            };

            // MemberType is set on each descriptor so the value is compared as a string here and
            // as a Guid in the two filters below.
            inlineFilterDescriptorTransactionType.FilterDescriptors.Add(new FilterDescriptor(
                "TransactionType",
                FilterOperator.IsEqualTo,
                TransactionType)
            {
                MemberType = typeof(string)
            });
            entityDataSourceRequest.Filters.Add(inlineFilterDescriptorTransactionType);
        }

        if (CaseDefinitionId.HasValue)
        {
            var inlineFilterDescriptorCaseDefinitionId = new CompositeFilterDescriptor()
            {
                LogicalOperator = FilterCompositionLogicalOperator.And,
                FilterDescriptors = new FilterDescriptorCollection()
            };

            inlineFilterDescriptorCaseDefinitionId.FilterDescriptors.Add(new FilterDescriptor(
                "CaseDefinitionId",
                FilterOperator.IsEqualTo,
                CaseDefinitionId.Value)
            {
                MemberType = typeof(Guid)
            });
            entityDataSourceRequest.Filters.Add(inlineFilterDescriptorCaseDefinitionId);
        }

        // CaseTransactionGroupId filtresi
        if (CaseTransactionGroupId.HasValue)
        {
            var inlineFilterDescriptorCaseTransactionGroupId = new CompositeFilterDescriptor()
            {
                LogicalOperator = FilterCompositionLogicalOperator.And,
                FilterDescriptors = new FilterDescriptorCollection()
            };

            inlineFilterDescriptorCaseTransactionGroupId.FilterDescriptors.Add(new FilterDescriptor(
                "CaseTransactionGroupId",
                FilterOperator.IsEqualTo,
                CaseTransactionGroupId.Value)
            {
                MemberType = typeof(Guid)
            });
            entityDataSourceRequest.Filters.Add(inlineFilterDescriptorCaseTransactionGroupId);
        }

        // The base implementation runs after the extra filters are added, so it sees them on the
        // request.
        await base.OnEntityFilter();
    }
}
