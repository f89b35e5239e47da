/*
 * Drives a customer-transaction list screen: it loads rows from ICustomerTransactionAppService,
 * narrows them by document date, customer and transaction type, and routes deletes and inline
 * edits by each record's ReceiptId prefix. Rows whose ReceiptId starts with "Fatura" are treated
 * as invoice-linked, and rows with a case transaction type plus a "Kasa" prefix are treated as
 * case-linked. Confirmation dialogs are callback based, so several helpers wrap them in a
 * TaskCompletionSource to make them awaitable. Most paths end in RefreshAsync so the grid shows
 * what the service now holds.
 */
using System.Dynamic;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Core.Settings;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Helpers;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Xpf;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerTransactions;
using Obmerio.Wpf.Abstractions.Settings;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

public class ListOfCustomerTransactionViewModel : ListOfViewModel<Guid,
 CreateCustomerTransactionInput,
 UpdateCustomerTransactionInput,
 CustomerTransactionDto,
 ICustomerTransactionAppService>
{
    private Guid? customerId;
    private string transactionType;

    public DateRangeFilterViewModel DateRangeFilter { get; set; }

    public ListOfCustomerTransactionViewModel(ICustomerTransactionAppService dataService) : base(dataService)
    {
        // The duplicate action reuses the add view, so a duplicated record opens in the same form
        // as a new one.
        ListTitleResourceKey = "CustomerTransaction_ListTitle";
        AddViewName = "AddCustomerTransaction";
        EditViewName = "EditCustomerTransaction";
        DuplicateViewName = "AddCustomerTransaction";
        DateRangeFilter = new DateRangeFilterViewModel(nameof(CustomerTransactionDto.DocumentDate), true);
        // Any change to the date range reloads the list; the range itself is applied to the
        // request later, in OnEntityFilter.
        DateRangeFilter.Refresh += async (s, e) => await RefreshAsync();
    }

    protected override async Task InitializeItemsAsync(IEnumerable<CustomerTransactionDto> items)
    {
        // The layout settings come from the user's settings store with a default object, so a
        // missing entry reads as false and the reset below runs.
        var layoutSettings = userSettingsManager.GetObject("LayoutSettings", new LayoutSettingsModel());
        bool validInlineEdit = layoutSettings?.ValidateListInlineEditing ?? false;
        // When inline edits are not validated, every loaded row starts clean, with dirty flag
        // false and dirty tracking switched on, so only later user edits count as changes.
        if (!validInlineEdit)
        {
            foreach (var x in items)
            {
                var w = x as Obmerio.Core.ViewModels.BindableBase;
                w!.SetIsDirty(false);
                w!.SetIsDirtyActive(true);
            }
        }
    }

    /// <summary>
    /// The comparison ignores case, so "casepayment" also matches; a null transaction type gives
    /// false.
    /// </summary>
    private static bool IsCaseCustomerTransaction(string transactionType) =>
     string.Equals(transactionType, "CasePayment", StringComparison.OrdinalIgnoreCase)
     || string.Equals(transactionType, "CaseCollection", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Succeeds only for "Kasa" followed by a non-empty GUID. For example
    /// "Kasa3f2504e0-4f89-11d3-9a0c-0305e82c3301" yields that GUID, while a bare "Kasa" or "Kasa"
    /// plus an all-zero GUID returns false.
    /// </summary>
    private static bool TryParseCaseTransactionId(string receiptId, out Guid caseTransactionId)
    {
        caseTransactionId = Guid.Empty;
        if (string.IsNullOrWhiteSpace(receiptId)) return false;
        if (!receiptId.StartsWith("Kasa", StringComparison.OrdinalIgnoreCase)) return false;
        return Guid.TryParse(receiptId.Substring("Kasa".Length), out caseTransactionId) && caseTransactionId != Guid.Empty;
    }

    public override async Task<ExpandoObject> OnSetModelParameters(ExpandoObject model, CrudViewMode viewMode)
    {
        await base.OnSetModelParameters(model, viewMode);

        // The returned parameters are a fresh object built here, not the model passed in.
        var m = new ExpandoObject();
        if (viewMode == CrudViewMode.Add)
        {
            m.TryAdd(nameof(CreateCustomerTransactionInput.DocumentDate), DateTime.Now);
            m.TryAdd(nameof(CreateCustomerTransactionInput.DocumentNumber), "");
            m.TryAdd(nameof(CreateCustomerTransactionInput.CustomerId), null);
            m.TryAdd(nameof(CreateCustomerTransactionInput.Remark), null);
            var mm = model as IDictionary<string, object>;
            // A ReceiptId is read from the incoming model only when the model has that key and the
            // value is a string.
            var invoiceReceiptId = model != null && mm.ContainsKey("ReceiptId") ? mm["ReceiptId"] as string : null;
            if (!string.IsNullOrWhiteSpace(invoiceReceiptId) &&
            invoiceReceiptId.StartsWith("Fatura", StringComparison.OrdinalIgnoreCase))
            {
                // For an invoice-linked source the new record's ReceiptId is explicitly set to
                // null, and TryAdd leaves any key already present untouched.
                m.TryAdd(nameof(CreateCustomerTransactionInput.ReceiptId), null);
            }
        }

        return m;
    }

    public override async Task<bool> OnBeforeDelete(Guid id)
    {
        if (!await base.OnBeforeDelete(id))
            return false;

        // The record is fetched again from the service, so the check uses stored data rather than
        // the grid row.
        var recordResult = await dataService.GetByIdAsync(id);
        recordResult.TryGetData(out var result);
        if (result != null && !string.IsNullOrWhiteSpace(result.ReceiptId) &&
        result.ReceiptId.StartsWith("Fatura", StringComparison.OrdinalIgnoreCase))
        {
            var confirmed = new TaskCompletionSource<bool>();
            var invoiceNumber = string.IsNullOrWhiteSpace(result.DocumentNumber) ? "-" : result.DocumentNumber;
            // The "d" format gives the current culture's short date, and a missing date or number
            // shows as "-" in the message.
            var invoiceDate = result.DocumentDate?.ToString("d") ?? "-";
            Msg.Confirm(string.Format(L["CustomerTransaction_DeleteInvoiceWithMovementsConfirm"], invoiceNumber, invoiceDate),
             (_, e) => confirmed.TrySetResult(e.DialogResult.GetValueOrDefault()));
            // Awaiting the TaskCompletionSource pauses deletion until the dialog closes; closing
            // without a result counts as false.
            return await confirmed.Task;
        }

        return true;
    }

    /// <summary>
    /// Used as the dialog callback in OnDelete; it reads SelectedRecord when the dialog closes, not
    /// when it opened.
    /// </summary>
    async private void OnDeleteConfirmed(object? s, WindowClosedEventArgs e)
    {
        if (e.DialogResult.GetValueOrDefault())
        {
            // If the service call reports failure, the method returns without refreshing; a result
            // of false skips only the success message.
            if (!(await dataService.DeleteWithDetailsAsync(SelectedRecord!.Id)).TryEnsureSuccess(out bool success))
                return;

            if (success)
                OnNotify(L["DeleteSuccessMessage"], MessageTypes.SuccessAndClose);

            await RefreshAsync();
        }
    }

    public override async Task OnDelete()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDeleteMessage"], MessageTypes.Warning);
            return;
        }

        // For invoice-linked records, OnBeforeDelete has already asked its own confirmation, so
        // the branch below deletes without a second prompt.
        if (!await OnBeforeDelete(SelectedRecord.Id))
            return;

        if (!string.IsNullOrWhiteSpace(SelectedRecord.ReceiptId) && SelectedRecord.ReceiptId.StartsWith("Fatura", StringComparison.OrdinalIgnoreCase))
        {
            if (!(await dataService.DeleteWithDetailsAsync(SelectedRecord.Id)).TryEnsureSuccess(out bool success0))
                return;

            if (success0)
                OnNotify(L["DeleteSuccessMessage"], MessageTypes.SuccessAndClose);

            await RefreshAsync();
            return;
        }

        // Other records get the generic confirmation, and the actual delete happens later in
        // OnDeleteConfirmed.
        Msg.Confirm(L["DeleteConfirmationMessage"], OnDeleteConfirmed);

        await Task.CompletedTask;
    }

    public override async Task OnDeleteSelected(ValidateRowDeletionArgs args)
    {
        // All selected rows share one confirmation, but OnBeforeDelete still runs for each row and
        // may prompt again for invoice-linked ones.
        Msg.Confirm(L["DeleteConfirmationMessage"], async (s, e) =>
        {
            if (e.DialogResult.GetValueOrDefault())
            {
                foreach (var item in args.Items)
                {
                    var transaction = item as CustomerTransactionDto;
                    {
                        if (await OnBeforeDelete(transaction!.Id))
                        {
                            // A failed delete moves on to the next row instead of stopping the
                            // batch.
                            if (!(await dataService.DeleteWithDetailsAsync(transaction!.Id)).TryEnsureSuccess(out bool success))
                                continue;

                            if (success)
                                OnNotify(L["DeleteSuccessMessage"], MessageTypes.SuccessAndClose);

                            transaction = null;
                        }
                    }
                }
                // A single refresh after the loop reloads the grid once for the whole batch.
                await RefreshAsync();
            }
        });
    }

    public override async Task OnUpdateSelected(RowValidationArgs args)
    {
        // Only edited rows that already exist in storage are checked; new rows with an empty Id go
        // straight to the base save.
        if (args.Item is CustomerTransactionDto dto && dto.IsDirty && dto.Id != Guid.Empty)
        {
            var getResult = await dataService.GetByIdAsync(dto.Id);
            if (!getResult.TryEnsureSuccess(out var fullDto))
            {
                // If the record can't be loaded, the list is reloaded, which drops the inline
                // edit.
                await RefreshAsync();
                return;
            }

            if (fullDto != null && !string.IsNullOrWhiteSpace(fullDto.ReceiptId) && fullDto.ReceiptId.StartsWith("Fatura",
            StringComparison.OrdinalIgnoreCase))
            {
                // Invoice-linked rows are not saved through the grid; after the confirmation the
                // list is reloaded and the base save is skipped.
                await ConfirmOpenInvoiceAsync(fullDto.DocumentNumber, fullDto.DocumentDate);
                await RefreshAsync();
                return;
            }

            // Case-linked rows need both a case transaction type and a parsable "Kasa" receipt id;
            // they open in the case transaction editor instead of saving inline.
            if (fullDto != null && IsCaseCustomerTransaction(fullDto.TransactionType) && TryParseCaseTransactionId(fullDto.ReceiptId, out var caseTransactionId))
            {
                await OpenCaseTransactionEditFromCustomerTransactionAsync(caseTransactionId, fullDto.DocumentNumber, fullDto.DocumentDate);
                await RefreshAsync();
                return;
            }
        }

        await base.OnUpdateSelected(args);
    }

    /// <summary>
    /// When set, OnEntityFilter limits the list to this customer's transactions.
    /// </summary>
    public Guid? CustomerId { get => customerId; set => customerId = value; }

    public string TransactionType => transactionType;

    private static readonly string[] invoiceTypes = new[]
 {
 "SalesInvoice", "TemporarySalesInvoice", "PurchaseInvoice", "TemporaryPurchaseInvoice", "SalesReturnInvoice",
 "PurchaseReturnInvoice"
 };

    /// <summary>
    /// Same rule as TryParseCaseTransactionId but for the "Fatura" prefix: only a non-empty GUID
    /// after the prefix succeeds.
    /// </summary>
    private static bool TryParseInvoiceId(string receiptId, out Guid invoiceId)
    {
        invoiceId = Guid.Empty;
        if (string.IsNullOrWhiteSpace(receiptId)) return false;
        if (!receiptId.StartsWith("Fatura", StringComparison.OrdinalIgnoreCase)) return false;
        return Guid.TryParse(receiptId.Substring("Fatura".Length), out invoiceId) && invoiceId != Guid.Empty;
    }

    private Task<bool> ConfirmOpenInvoiceAsync(string? documentNumber, DateTime? documentDate)
    {
        var invoiceSettings = userSettingsManager.GetObject("InvoiceSettings", new InvoiceSettingsModel());
        // With the setting off or missing, the method answers true at once and shows no dialog.
        bool confirmOpenInvoice = invoiceSettings?.ConfirmOpenInvoiceOnLinkedTransactions ?? false;
        if (!confirmOpenInvoice)
            return Task.FromResult(true);

        // The callback-based Msg.Confirm is bridged into a Task so callers can await the user's
        // choice.
        var confirmed = new TaskCompletionSource<bool>();
        var invoiceNumber = string.IsNullOrWhiteSpace(documentNumber) ? "-" : documentNumber;
        var invoiceDate = documentDate?.ToString("d") ?? "-";
        Msg.Confirm(string.Format(L["CaseTransaction_InvoiceLinkedOpenInvoiceConfirm"], invoiceNumber, invoiceDate),
         (s, e) => confirmed.TrySetResult(e.DialogResult.GetValueOrDefault()));

        return confirmed.Task;
    }

    /// <summary>
    /// Each of these helpers hands RefreshAsync to the app command together with the target id.
    /// </summary>
    private Task OpenInvoiceEditAsync(Guid invoiceId) => AppCommands.ShowEditView("AddOrEditInvoice", invoiceId, RefreshAsync);

    private Task OpenInvoiceDuplicateAsync(Guid invoiceId) => AppCommands.ShowDuplicateView("AddOrEditInvoice", invoiceId, RefreshAsync);

    private Task OpenCaseTransactionEditAsync(Guid caseTransactionId) => AppCommands.ShowEditView("EditCaseTransaction", caseTransactionId, RefreshAsync);

    /// <summary>
    /// The invoice editor opens only after ConfirmOpenInvoiceAsync returns true.
    /// </summary>
    private async Task OpenInvoiceEditFromCustomerTransactionAsync(Guid invoiceId, string? documentNumber, DateTime? documentDate)
    {
        var shouldOpenInvoice = await ConfirmOpenInvoiceAsync(documentNumber, documentDate);
        if (!shouldOpenInvoice) return;
        await OpenInvoiceEditAsync(invoiceId);
    }

    private async Task OpenInvoiceDuplicateFromCustomerTransactionAsync(Guid invoiceId, string? documentNumber, DateTime? documentDate)
    {
        await OpenInvoiceDuplicateAsync(invoiceId);
    }

    private async Task OpenCaseTransactionEditFromCustomerTransactionAsync(Guid caseTransactionId, string? documentNumber, DateTime? documentDate)
    {
        var shouldOpenCaseTransaction = await ConfirmOpenCaseTransactionAsync(documentNumber, documentDate);
        if (!shouldOpenCaseTransaction) return;
        await OpenCaseTransactionEditAsync(caseTransactionId);
    }

    private Task<bool> ConfirmOpenCaseTransactionAsync(string? documentNumber, DateTime? documentDate)
    {
        // This setting is stored under the class name of CaseTransactionSettings, with a default
        // instance when it is absent.
        var caseTransactionSettings = userSettingsManager.GetObject(nameof(CaseTransactionSettings), new CaseTransactionSettings());
        bool confirmOpenCaseTransaction = caseTransactionSettings?.ConfirmOpenCaseTransactionOnLinkedCustomerTransactions ?? false;
        if (!confirmOpenCaseTransaction)
            return Task.FromResult(true);

        var confirmed = new TaskCompletionSource<bool>();
        var transactionNumber = string.IsNullOrWhiteSpace(documentNumber) ? "-" : documentNumber;
        var transactionDate = documentDate?.ToString("d") ?? "-";
        Msg.Confirm(string.Format(L["CustomerTransaction_CaseLinkedOpenCaseTransactionConfirm"], transactionNumber, transactionDate),
         (s, e) => confirmed.TrySetResult(e.DialogResult.GetValueOrDefault()));

        return confirmed.Task;
    }

    /// <summary>
    /// The date range, customer and transaction type filters are added to entityDataSourceRequest
    /// before the base method runs.
    /// </summary>
    protected override async Task OnEntityFilter()
    {
        if(DateRangeFilter.Filters != null)
            entityDataSourceRequest.Filters.Add(DateRangeFilter.Filters);

        // CustomerId filtre
        if (CustomerId.HasValue)
        {
            // Each condition is wrapped in its own AND composite, so the date range, customer and
            // type conditions are added to the request as separate entries.
            var filter = new CompositeFilterDescriptor { LogicalOperator = FilterCompositionLogicalOperator.And, FilterDescriptors = new FilterDescriptorCollection() };
            var dataFilter = new FilterDescriptor("CustomerId", FilterOperator.IsEqualTo, CustomerId);
            // MemberType is set to Guid? to match the nullable CustomerId value passed in the
            // descriptor.
            dataFilter.MemberType = typeof(Guid?);
            filter.FilterDescriptors.Add(dataFilter);
            entityDataSourceRequest.Filters.Add(filter);
        }
        // TransactionType filtre
        if (!string.IsNullOrEmpty(TransactionType))
        {
            // An empty or null TransactionType adds no filter, so every type is listed.
            var filter = new CompositeFilterDescriptor { LogicalOperator = FilterCompositionLogicalOperator.And, FilterDescriptors = new FilterDescriptorCollection() };
            var dataFilter = new FilterDescriptor("TransactionType", FilterOperator.IsEqualTo, TransactionType);
            dataFilter.MemberType = typeof(string);
            filter.FilterDescriptors.Add(dataFilter);
            entityDataSourceRequest.Filters.Add(filter);
        }
        await base.OnEntityFilter();
    }
}
