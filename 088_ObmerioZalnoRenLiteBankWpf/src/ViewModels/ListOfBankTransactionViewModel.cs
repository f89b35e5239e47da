/*
 * Drives the bank transaction list screen. It holds the list's filter values and turns them into
 * data-source conditions before each read. It also exposes commands that either open a pre-filled
 * create dialog or call reconciliation, cancel and reverse on the selected record. The constructor
 * wires every command and the date-range filter. Each create command hands a parameter builder to
 * OnCreateTransaction. Each record command pairs a handler with a Can method that reads
 * SelectedRecord, and the handlers notify and refresh only after the service call reports success.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;

using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using global::Obmerio.Core.Common;
using global::Obmerio.Core.Data;
using global::Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions;
using global::Obmerio.Wpf.Helpers;
using global::Obmerio.Wpf.ViewModels;
using Telerik.DataSource;

public class ListOfBankTransactionViewModel : ListOfViewModel<Guid, CreateBankTransactionInput, UpdateBankTransactionInput, BankTransactionDto, IBankTransactionAppService>
{
    /// <summary>
    /// Filter state read by OnEntityFilter. A null value, or a null or whitespace string, adds no
    /// condition for that field. Of these, only BankAccountId has a public setter here.
    /// </summary>
    private Guid? bankAccountId;
    private string? transactionTypeCode;
    private string? directionCode;
    private string? statusCode;
    /// <summary>
    /// Amount bounds; OnEntityFilter treats both as inclusive, and either may be set alone.
    /// </summary>
    private decimal? minAmount;
    private decimal? maxAmount;
    private string? reconciliationStatusCode;
    private string? statementReferenceNo;
    /// <summary>
    /// Bounds on ReconciliationDate, separate from the TransactionDate bounds held by
    /// DateRangeFilter.
    /// </summary>
    private DateTime? reconciliationStartDate;
    private DateTime? reconciliationEndDate;
    /// <summary>
    /// When true, OnEntityFilter adds an OR group that keeps rows with no reconciliation status or
    /// with any status other than "Reconciled".
    /// </summary>
    private bool showUnreconciledOnly;
    private string? relatedEntityType;

    /// <summary>
    /// Besides filtering the list, this is the account pre-filled into every create dialog by the
    /// parameter builders; when it is null they pass null.
    /// </summary>
    public Guid? BankAccountId { get => this.bankAccountId; set => this.bankAccountId = value; }

    public bool ShowUnreconciledOnly => this.showUnreconciledOnly;

    public DateTime? ReconciliationStartDate => this.reconciliationStartDate;

    public DateTime? ReconciliationEndDate => this.reconciliationEndDate;

    public string? StatementReferenceNo => this.statementReferenceNo;

    public string? ReconciliationStatusCode => this.reconciliationStatusCode;

    /// <summary>
    /// Supplies the TransactionDate bounds used by OnEntityFilter.
    /// </summary>
    public DateRangeFilterViewModel DateRangeFilter { get; set; }

    public string? TransactionTypeCode => this.transactionTypeCode;

    public string? DirectionCode => this.directionCode;

    public string? StatusCode => this.statusCode;

    public decimal? MinAmount => this.minAmount;

    public decimal? MaxAmount => this.maxAmount;

    public string? RelatedEntityType => this.relatedEntityType;

    public DevExpress.Mvvm.IAsyncCommand CreateCurrentCollectionCommand { get; }

    public DevExpress.Mvvm.IAsyncCommand CreateCurrentPaymentCommand { get; }

    public DevExpress.Mvvm.IAsyncCommand CreateCashDepositCommand { get; }

    public DevExpress.Mvvm.IAsyncCommand CreateCashWithdrawalCommand { get; }

    public DevExpress.Mvvm.IAsyncCommand CreatePosCollectionCommand { get; }

    public DevExpress.Mvvm.IAsyncCommand CreatePosBlockedReleaseCommand { get; }

    public DevExpress.Mvvm.IAsyncCommand OpenRelatedRecordCommand { get; }

    public DevExpress.Mvvm.IAsyncCommand MarkAsReconciledCommand { get; }

    public DevExpress.Mvvm.IAsyncCommand ClearReconciliationCommand { get; }

    public DevExpress.Mvvm.IAsyncCommand CancelTransactionCommand { get; }

    public DevExpress.Mvvm.IAsyncCommand ReverseTransactionCommand { get; }

    /// <summary>
    /// Wires the commands, the list's view names and dialog size, and the date-range filter.
    /// Nothing is read from the service here.
    /// </summary>
    public ListOfBankTransactionViewModel(IBankTransactionAppService dataService) : base(dataService)
    {
        // Create commands have no can-execute predicate. They differ only in the builder passed to
        // OnCreateTransaction, which fixes the new transaction's type code and direction.
        this.CreateCurrentCollectionCommand = new DevExpress.Mvvm.AsyncCommand(() => this.OnCreateTransaction(this.OnSetCurrentCollectionParameters));
        this.CreateCurrentPaymentCommand = new DevExpress.Mvvm.AsyncCommand(() => this.OnCreateTransaction(this.OnSetCurrentPaymentParameters));
        this.CreateCashDepositCommand = new DevExpress.Mvvm.AsyncCommand(() => this.OnCreateTransaction(this.OnSetCashDepositParameters));
        this.CreateCashWithdrawalCommand = new DevExpress.Mvvm.AsyncCommand(() => this.OnCreateTransaction(this.OnSetCashWithdrawalParameters));
        this.CreatePosCollectionCommand = new DevExpress.Mvvm.AsyncCommand(() => this.OnCreateTransaction(this.OnSetPosCollectionParameters));
        this.CreatePosBlockedReleaseCommand = new DevExpress.Mvvm.AsyncCommand(() => this.OnCreateTransaction(this.OnSetPosBlockedReleaseParameters));
        // Each of these handlers is paired with a Can method that inspects SelectedRecord; the
        // handlers still check for a null selection before calling the service.
        this.OpenRelatedRecordCommand = new DevExpress.Mvvm.AsyncCommand(this.OnOpenRelatedRecordCommand, this.CanOpenRelatedRecordCommand);
        this.MarkAsReconciledCommand = new DevExpress.Mvvm.AsyncCommand(this.OnMarkAsReconciledCommand, this.CanMarkAsReconciledCommand);
        this.ClearReconciliationCommand = new DevExpress.Mvvm.AsyncCommand(this.OnClearReconciliationCommand, this.CanClearReconciliationCommand);
        this.CancelTransactionCommand = new DevExpress.Mvvm.AsyncCommand(this.OnCancelTransactionCommand, this.CanCancelTransactionCommand);
        this.ReverseTransactionCommand = new DevExpress.Mvvm.AsyncCommand(this.OnReverseTransactionCommand, this.CanReverseTransactionCommand);

        this.ListTitleResourceKey = "BankTransaction_ListTitle";
        this.AddViewName = "AddBankTransaction";
        this.EditViewName = "EditBankTransaction";
        // Duplicating opens the same add view as creating.
        this.DuplicateViewName = "AddBankTransaction";
        this.ListDialogOptions = new DialogOptions { Size = DialogSize.XLarge, Height = 520, Width = 1000 };
        // Quick-filter search text is matched against these three fields.
        this.EntityQuickFilterFields = ["TransactionNo", "StatementReferenceNo", "Description"];
        // OnEntityFilter adds the date bounds itself, so the range only triggers a new read.
        this.DateRangeFilter = new DateRangeFilterViewModel("TransactionDate", true);
        this.DateRangeFilter.Refresh += async (s, e) => await this.RefreshAsync();
    }

    /// <summary>
    /// Opens AddViewName with no source record and passes RefreshAsync as the callback. The
    /// setParameters builder supplies the initial field values of the new transaction.
    /// </summary>
    private Task OnCreateTransaction(Func<ExpandoObject, CrudViewMode, Task<ExpandoObject>> setParameters)
        => AppCommands.ShowCreateView(this.AddViewName, this.RefreshAsync, null, setParameters);

    /// <summary>
    /// The null-forgiving operators rely on CanOpenRelatedRecordCommand having confirmed a selected
    /// record, a non-empty RelatedEntityId and a known view name. Without them this throws.
    /// </summary>
    private Task OnOpenRelatedRecordCommand()
        => AppCommands.ShowEditView(this.GetRelatedRecordViewName()!, this.SelectedRecord!.RelatedEntityId!.Value, this.RefreshAsync);

    /// <summary>
    /// Appends conditions to the shared entityDataSourceRequest.Filters, then lets the base class
    /// run the read. All bounds are inclusive. For example, MinAmount 100 with MaxAmount 500 adds
    /// Amount &gt;= 100 and Amount &lt;= 500, so both 100 and 500 match. With only MinAmount set,
    /// there is no upper limit.
    /// </summary>
    protected override async Task OnEntityFilter()
    {
        // The TransactionDate bounds come from DateRangeFilter rather than from a field of this
        // class.
        if (this.DateRangeFilter.StartDate.HasValue)
        {
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor("TransactionDate", FilterOperator.IsGreaterThanOrEqualTo, this.DateRangeFilter.StartDate!.Value));
        }

        if (this.DateRangeFilter.EndDate.HasValue)
        {
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor("TransactionDate", FilterOperator.IsLessThanOrEqualTo, this.DateRangeFilter.EndDate!.Value));
        }

        if (this.BankAccountId.HasValue)
        {
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor("BankAccountId", FilterOperator.IsEqualTo, this.BankAccountId!.Value));
        }

        if (!string.IsNullOrWhiteSpace(this.TransactionTypeCode))
        {
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor("TransactionTypeCode", FilterOperator.IsEqualTo, this.TransactionTypeCode));
        }

        if (!string.IsNullOrWhiteSpace(this.DirectionCode))
        {
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor("DirectionCode", FilterOperator.IsEqualTo, this.DirectionCode));
        }

        if (!string.IsNullOrWhiteSpace(this.StatusCode))
        {
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor("StatusCode", FilterOperator.IsEqualTo, this.StatusCode));
        }

        if (this.MinAmount.HasValue)
        {
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor("Amount", FilterOperator.IsGreaterThanOrEqualTo, this.MinAmount!.Value));
        }

        if (this.MaxAmount.HasValue)
        {
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor("Amount", FilterOperator.IsLessThanOrEqualTo, this.MaxAmount!.Value));
        }

        // Substring match rather than equality, as with StatementReferenceNo below.
        if (!string.IsNullOrWhiteSpace(this.RelatedEntityType))
        {
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor("RelatedEntityType", FilterOperator.Contains, this.RelatedEntityType));
        }

        // Reconciliation filters.
        if (!string.IsNullOrWhiteSpace(this.ReconciliationStatusCode))
        {
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor("ReconciliationStatusCode", FilterOperator.IsEqualTo, this.ReconciliationStatusCode));
        }

        if (this.ShowUnreconciledOnly)
        {
            // Show transactions that are not reconciled (no status or any status other than reconciled).
            CompositeFilterDescriptor unrecCondition = new CompositeFilterDescriptor
            {
                LogicalOperator = FilterCompositionLogicalOperator.Or,
                FilterDescriptors = new FilterDescriptorCollection
                {
                    new FilterDescriptor("ReconciliationStatusCode", FilterOperator.IsEqualTo, null!),
                    new FilterDescriptor("ReconciliationStatusCode", FilterOperator.IsNotEqualTo, "Reconciled"),
                },
            };
            // The group goes in as a single entry in Filters; within it, either condition is
            // enough for a row to match.
            this.entityDataSourceRequest.Filters.Add(unrecCondition);
        }

        if (!string.IsNullOrWhiteSpace(this.StatementReferenceNo))
        {
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor("StatementReferenceNo", FilterOperator.Contains, this.StatementReferenceNo));
        }

        if (this.ReconciliationStartDate.HasValue)
        {
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor("ReconciliationDate", FilterOperator.IsGreaterThanOrEqualTo, this.ReconciliationStartDate!.Value));
        }

        if (this.ReconciliationEndDate.HasValue)
        {
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor("ReconciliationDate", FilterOperator.IsLessThanOrEqualTo, this.ReconciliationEndDate!.Value));
        }

        // Must run after the conditions above are added, so the base read sees them.
        await base.OnEntityFilter();
    }

    /// <summary>
    /// Ignores model and crudViewMode and returns a fresh ExpandoObject of defaults. These are the
    /// current BankAccountId, a fixed type code, direction "In", status "Posted", and the local
    /// current time for both TransactionDate and ValueDate. The builders below differ only in type
    /// code, direction and, for POS collection, one extra key.
    /// </summary>
    private Task<ExpandoObject> OnSetCurrentCollectionParameters(ExpandoObject model, CrudViewMode crudViewMode)
    {
        // Typed as a dictionary so Add can set members by name; the cast at the end returns the
        // same object.
        IDictionary<string, object?> result = new ExpandoObject();
        result.Add("BankAccountId", this.BankAccountId);
        result.Add("TransactionTypeCode", "CurrentCollection");
        result.Add("DirectionCode", "In");
        result.Add("StatusCode", "Posted");
        result.Add("TransactionDate", DateTime.Now);
        result.Add("ValueDate", DateTime.Now);
        return Task.FromResult((ExpandoObject)result);
    }

    /// <summary>
    /// Same defaults as the collection builder, with direction "Out" for a payment.
    /// </summary>
    private Task<ExpandoObject> OnSetCurrentPaymentParameters(ExpandoObject model, CrudViewMode crudViewMode)
    {
        IDictionary<string, object?> result = new ExpandoObject();
        result.Add("BankAccountId", this.BankAccountId);
        result.Add("TransactionTypeCode", "CurrentPayment");
        result.Add("DirectionCode", "Out");
        result.Add("StatusCode", "Posted");
        result.Add("TransactionDate", DateTime.Now);
        result.Add("ValueDate", DateTime.Now);
        return Task.FromResult((ExpandoObject)result);
    }

    /// <summary>
    /// Cash deposit is incoming; the withdrawal builder below uses "Out".
    /// </summary>
    private Task<ExpandoObject> OnSetCashDepositParameters(ExpandoObject model, CrudViewMode crudViewMode)
    {
        IDictionary<string, object?> result = new ExpandoObject();
        result.Add("BankAccountId", this.BankAccountId);
        result.Add("TransactionTypeCode", "CashDeposit");
        result.Add("DirectionCode", "In");
        result.Add("StatusCode", "Posted");
        result.Add("TransactionDate", DateTime.Now);
        result.Add("ValueDate", DateTime.Now);
        return Task.FromResult((ExpandoObject)result);
    }

    private Task<ExpandoObject> OnSetCashWithdrawalParameters(ExpandoObject model, CrudViewMode crudViewMode)
    {
        IDictionary<string, object?> result = new ExpandoObject();
        result.Add("BankAccountId", this.BankAccountId);
        result.Add("TransactionTypeCode", "CashWithdrawal");
        result.Add("DirectionCode", "Out");
        result.Add("StatusCode", "Posted");
        result.Add("TransactionDate", DateTime.Now);
        result.Add("ValueDate", DateTime.Now);
        return Task.FromResult((ExpandoObject)result);
    }

    private Task<ExpandoObject> OnSetPosCollectionParameters(ExpandoObject model, CrudViewMode crudViewMode)
    {
        IDictionary<string, object?> result = new ExpandoObject();
        result.Add("BankAccountId", this.BankAccountId);
        // POS collection also fills PosAccountId with the same BankAccountId value.
        result.Add("PosAccountId", this.BankAccountId);
        result.Add("TransactionTypeCode", "PosCollection");
        result.Add("DirectionCode", "In");
        result.Add("StatusCode", "Posted");
        result.Add("TransactionDate", DateTime.Now);
        result.Add("ValueDate", DateTime.Now);
        return Task.FromResult((ExpandoObject)result);
    }

    /// <summary>
    /// POS blocked release is recorded as incoming, like a collection.
    /// </summary>
    private Task<ExpandoObject> OnSetPosBlockedReleaseParameters(ExpandoObject model, CrudViewMode crudViewMode)
    {
        IDictionary<string, object?> result = new ExpandoObject();
        result.Add("BankAccountId", this.BankAccountId);
        result.Add("TransactionTypeCode", "PosBlockedRelease");
        result.Add("DirectionCode", "In");
        result.Add("StatusCode", "Posted");
        result.Add("TransactionDate", DateTime.Now);
        result.Add("ValueDate", DateTime.Now);
        return Task.FromResult((ExpandoObject)result);
    }

    private bool CanOpenRelatedRecordCommand()
    {
        // True only for a selected record whose RelatedEntityId is set and is not Guid.Empty, and
        // whose RelatedEntityType maps to a view.
        return this.SelectedRecord?.RelatedEntityId is { } id && id != Guid.Empty && !string.IsNullOrWhiteSpace(this.GetRelatedRecordViewName());
    }

    /// <summary>
    /// Maps RelatedEntityType to the edit view for that kind of record. A null type or any unlisted
    /// string yields null, which keeps OpenRelatedRecordCommand disabled.
    /// </summary>
    private string? GetRelatedRecordViewName()
    {
        // Determine the target view based on RelatedEntityType.
        return this.SelectedRecord?.RelatedEntityType switch
        {
            "BankTransactionEntity" => "EditBankTransaction",
            "CustomerTransactionEntity" => "EditCustomerTransaction",
            "CaseTransactionEntity" => "EditCaseTransaction",
            "BankTransferEntity" => "EditBankTransfer",
            _ => null,
        };
    }

    private bool CanCancelTransactionCommand()
    {
        // Any status other than "Cancelled" or "Reversed" allows cancelling, including a null
        // status.
        return this.SelectedRecord is not null
               && this.SelectedRecord.StatusCode is not "Cancelled" and not "Reversed";
    }

    private bool CanMarkAsReconciledCommand()
    {
        // Only "Posted" records qualify; a null ReconciliationStatusCode passes the second check.
        return this.SelectedRecord is not null
               && this.SelectedRecord.StatusCode is "Posted"
               && this.SelectedRecord.ReconciliationStatusCode is not "Reconciled";
    }

    private async Task OnMarkAsReconciledCommand()
    {
        // Covers a direct call with no selection; the warning reuses the edit-selection message.
        if (this.SelectedRecord is null)
        {
            this.OnNotify(this.L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        // When TryEnsureSuccess reports failure this returns with no success message and no
        // refresh; response is not used.
        if (!(await this.dataService.MarkAsReconciledAsync(this.SelectedRecord.Id)).TryEnsureSuccess(out var response))
        {
            return;
        }

        // Refreshing afterwards reloads the list so the new reconciliation state and the Can
        // checks reflect the server.
        this.OnNotify(this.L["SaveSuccessMessage"], MessageTypes.Success);
        await this.RefreshAsync();
    }

    private bool CanClearReconciliationCommand()
    {
        // Enabled when at least one of status code, reconciliation date or statement reference is
        // present. A record with all three empty has nothing to clear.
        return this.SelectedRecord is not null
               && !(string.IsNullOrWhiteSpace(this.SelectedRecord.ReconciliationStatusCode)
                    && this.SelectedRecord.ReconciliationDate is null
                    && string.IsNullOrWhiteSpace(this.SelectedRecord.StatementReferenceNo));
    }

    /// <summary>
    /// Same flow as marking: check the selection, call the service, stop silently on failure,
    /// otherwise notify and refresh.
    /// </summary>
    private async Task OnClearReconciliationCommand()
    {
        if (this.SelectedRecord is null)
        {
            this.OnNotify(this.L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        if (!(await this.dataService.ClearReconciliationAsync(this.SelectedRecord.Id)).TryEnsureSuccess(out var response))
        {
            return;
        }

        this.OnNotify(this.L["SaveSuccessMessage"], MessageTypes.Success);
        await this.RefreshAsync();
    }

    private async Task OnCancelTransactionCommand()
    {
        if (this.SelectedRecord is null)
        {
            this.OnNotify(this.L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        // The reason text is built from the selected record before the service call.
        if (!(await this.dataService.CancelAsync(this.SelectedRecord.Id, this.CreateSystemCancelReason("Cancelled"))).TryEnsureSuccess(out var response))
        {
            return;
        }

        this.OnNotify(this.L["SaveSuccessMessage"], MessageTypes.Success);
        await this.RefreshAsync();
    }

    private bool CanReverseTransactionCommand()
    {
        // Stricter than cancel: only "Posted" records can be reversed.
        return this.SelectedRecord is { StatusCode: "Posted" };
    }

    /// <summary>
    /// Mirrors the cancel handler, but calls ReverseAsync with a reason starting "Reversed".
    /// </summary>
    private async Task OnReverseTransactionCommand()
    {
        if (this.SelectedRecord is null)
        {
            this.OnNotify(this.L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        if (!(await this.dataService.ReverseAsync(this.SelectedRecord.Id, this.CreateSystemCancelReason("Reversed"))).TryEnsureSuccess(out var response))
        {
            return;
        }

        this.OnNotify(this.L["SaveSuccessMessage"], MessageTypes.Success);
        await this.RefreshAsync();
    }

    /// <summary>
    /// Builds the reason text sent with cancel and reverse. It combines the operation name, a
    /// reference and the local time. For example, operation "Reversed" with TransactionNo "BT-0042"
    /// gives "Reversed: BT-0042 - " followed by the short date and time in the current culture.
    /// </summary>
    private string CreateSystemCancelReason(string operation)
    {
        // Falls back to the record Id when TransactionNo is blank. With no selected record,
        // reference is null and interpolates as empty text.
        string? reference = !string.IsNullOrWhiteSpace(this.SelectedRecord?.TransactionNo) ? this.SelectedRecord!.TransactionNo : this.SelectedRecord?.Id.ToString();
        return $"{operation}: {reference} - {DateTime.Now:g}";
    }
}
