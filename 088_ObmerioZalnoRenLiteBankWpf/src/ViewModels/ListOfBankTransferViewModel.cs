/*
 * Lists bank transfers, narrows the query with date, account, status and amount filters, and
 * offers commands to open a transfer's linked transactions or to cancel or reverse it. The
 * constructor wires the four commands, view names, dialog size and quick-filter fields, and ties
 * the date range filter to a reload. OnEntityFilter adds filter descriptors to
 * entityDataSourceRequest before handing over to the base, and InitializeItemsAsync prepares
 * loaded rows, optionally adding a source/target check. Cancel and reverse call the app service,
 * then notify and reload with RefreshAsync.
 */
using DevExpress.Mvvm;
using FluentValidation;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Accounts;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transfers;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;
using Obmerio.Wpf.Abstractions.Settings;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;

/// <summary>
/// Banka transfer listesi ViewModel'i.
/// </summary>
public partial class ListOfBankTransferViewModel : ListOfViewModel<Guid, CreateBankTransferInput, UpdateBankTransferInput, BankTransferDto, IBankTransferAppService>
{
    /// <summary>
    /// Filter values read by OnEntityFilter; a null value leaves its filter out of the query.
    /// </summary>
    private Guid? bankAccountId;
    private string? statusCode;
    private decimal? minAmount;
    private decimal? maxAmount;

    /// <summary>
    /// Banka hesabı filtresi.
    /// </summary>
    public Guid? BankAccountId { get => bankAccountId; set => bankAccountId = value; }

    /// <summary>
    /// Durum filtresi.
    /// </summary>
    public string? StatusCode => statusCode;

    /// <summary>
    /// Minimum tutar filtresi.
    /// </summary>
    public decimal? MinAmount => minAmount;

    /// <summary>
    /// Maksimum tutar filtresi.
    /// </summary>
    public decimal? MaxAmount => maxAmount;

    /// <summary>
    /// Tarih aralığı filtresi.
    /// </summary>
    public DateRangeFilterViewModel DateRangeFilter { get; set; }

    /// <summary>
    /// Kaynak hareket komutu.
    /// </summary>
    public IAsyncCommand OpenSourceTransactionCommand { get; }

    /// <summary>
    /// Karşı hareket komutu.
    /// </summary>
    public IAsyncCommand OpenTargetTransactionCommand { get; }

    /// <summary>
    /// İptal komutu.
    /// </summary>
    public IAsyncCommand CancelTransferCommand { get; }

    /// <summary>
    /// Ters kayıt komutu.
    /// </summary>
    public IAsyncCommand ReverseTransferCommand { get; }

    /// <summary>
    /// Each command's CanExecute predicate reads SelectedRecord, so availability follows the
    /// current selection.
    /// </summary>
    public ListOfBankTransferViewModel(IBankTransferAppService dataService) : base(dataService)
    {
        OpenSourceTransactionCommand = new AsyncCommand(OnOpenSourceTransactionCommand, CanOpenSourceTransactionCommand);
        OpenTargetTransactionCommand = new AsyncCommand(OnOpenTargetTransactionCommand, CanOpenTargetTransactionCommand);
        CancelTransferCommand = new AsyncCommand(OnCancelTransferCommand, CanCancelTransferCommand);
        ReverseTransferCommand = new AsyncCommand(OnReverseTransferCommand, CanReverseTransferCommand);

        ListTitleResourceKey = "BankTransfer_ListTitle";
        AddViewName = "AddBankTransfer";
        EditViewName = "EditBankTransfer";
        // Duplicating a row opens the same view as adding one.
        DuplicateViewName = "AddBankTransfer";
        ListDialogOptions = new Obmerio.Core.Common.DialogOptions
        {
            Size = Obmerio.Core.Common.DialogSize.XLarge,
            Height = 520,
            Width = 1000
        };
        // Field names used by the quick text filter; they must match BankTransferDto property
        // names.
        EntityQuickFilterFields = ["TransferNo", "StatusCode", "Description"];

        DateRangeFilter = new DateRangeFilterViewModel("TransferDate", true);
        // Any Refresh raised by the date range filter reloads the whole list.
        DateRangeFilter.Refresh += async (s, e) => await RefreshAsync();
    }

    /// <summary>
    /// A new validator is built on every access; only its IsSourceAndTargetDifferent check is used
    /// here.
    /// </summary>
    private BankTransferValidator bankTransferValidator => new();

    protected override async Task InitializeItemsAsync(IEnumerable<BankTransferDto> items)
    {
        // If the stored settings or the flag are missing, inline validation is treated as off.
        LayoutSettingsModel layoutSettings = userSettingsManager.GetObject("LayoutSettings", new LayoutSettingsModel());
        bool validateListInlineEditing = layoutSettings?.ValidateListInlineEditing ?? false;
        if (!validateListInlineEditing)
        {
            // Rows are marked clean and dirty tracking is switched on, so loading itself is not
            // counted as an edit.
            foreach (BankTransferDto item in items)
            {
                item.SetIsDirty(false);
                item.SetIsDirtyActive();
            }
            return;
        }
        foreach (BankTransferDto item in items)
        {
            item.SetIsDirty(false);
            item.SetIsDirtyActive();
            // Needs each row's ValidatorService to be a ValidatorService<BankTransferDto>; the
            // extra rule is added to that row's validator after InitializeAsync.
            await item.InitializeAsync();
            (item.ValidatorService as ValidatorService<BankTransferDto>)!.Validator.RuleFor(x => x)
                .MustAsync((m, cancellation) =>
                {
                    return bankTransferValidator.IsSourceAndTargetDifferent(m.SourceBankAccountId, m.TargetBankAccountId);
                })
                .WithMessage(L["BankTransfer_SourceAndTargetMustBeDifferent"]);
            // Running validation right away shows errors, such as matching source and target
            // accounts, as soon as the list loads.
            await item.ValidateAsync();
        }
    }

    protected override async Task OnEntityFilter()
    {
        // Tarih aralığı filtresi
        if (DateRangeFilter.StartDate != null)
        {
            // Both date bounds are inclusive; with only a start date, every later transfer
            // matches.
            entityDataSourceRequest.Filters.Add(new Telerik.DataSource.FilterDescriptor("TransferDate", Telerik.DataSource.FilterOperator.IsGreaterThanOrEqualTo, DateRangeFilter.StartDate.Value));
        }
        if (DateRangeFilter.EndDate != null)
        {
            entityDataSourceRequest.Filters.Add(new Telerik.DataSource.FilterDescriptor("TransferDate", Telerik.DataSource.FilterOperator.IsLessThanOrEqualTo, DateRangeFilter.EndDate.Value));
        }
        // Banka hesabı filtresi
        if (BankAccountId != null)
        {
            // An OR group makes the account match either side, so account A finds both A→B and B→A
            // transfers.
            Telerik.DataSource.CompositeFilterDescriptor filter = new Telerik.DataSource.CompositeFilterDescriptor();
            filter.LogicalOperator = Telerik.DataSource.FilterCompositionLogicalOperator.Or;
            filter.FilterDescriptors = new Telerik.DataSource.FilterDescriptorCollection();
            filter.FilterDescriptors.Add(new Telerik.DataSource.FilterDescriptor("SourceBankAccountId", Telerik.DataSource.FilterOperator.IsEqualTo, BankAccountId.Value));
            filter.FilterDescriptors.Add(new Telerik.DataSource.FilterDescriptor("TargetBankAccountId", Telerik.DataSource.FilterOperator.IsEqualTo, BankAccountId.Value));
            entityDataSourceRequest.Filters.Add(filter);
        }
        // Durum filtresi
        if (!string.IsNullOrWhiteSpace(StatusCode))
        {
            // A blank or whitespace-only status adds no filter.
            entityDataSourceRequest.Filters.Add(new Telerik.DataSource.FilterDescriptor("StatusCode", Telerik.DataSource.FilterOperator.IsEqualTo, StatusCode));
        }
        // Tutar aralığı filtresi
        if (MinAmount != null)
        {
            // Minimum and maximum are inclusive; with both set to 100, only transfers of exactly
            // 100 match.
            entityDataSourceRequest.Filters.Add(new Telerik.DataSource.FilterDescriptor("Amount", Telerik.DataSource.FilterOperator.IsGreaterThanOrEqualTo, MinAmount.Value));
        }
        if (MaxAmount != null)
        {
            entityDataSourceRequest.Filters.Add(new Telerik.DataSource.FilterDescriptor("Amount", Telerik.DataSource.FilterOperator.IsLessThanOrEqualTo, MaxAmount.Value));
        }

        // The base runs last, after these descriptors are already in the request.
        await base.OnEntityFilter();
    }

    private bool CanOpenSourceTransactionCommand()
    {
        // Guid.Empty is treated the same as no linked transaction.
        return SelectedRecord?.SourceTransactionId != null && SelectedRecord.SourceTransactionId != Guid.Empty;
    }

    private bool CanOpenTargetTransactionCommand()
    {
        return SelectedRecord?.TargetTransactionId != null && SelectedRecord.TargetTransactionId != Guid.Empty;
    }

    /// <summary>
    /// The null-forgiving operators rely on CanOpenSourceTransactionCommand having passed; the list
    /// reloads through RefreshAsync as the editor's callback.
    /// </summary>
    private Task OnOpenSourceTransactionCommand()
        => AppCommands.ShowEditView("EditBankTransaction", SelectedRecord!.SourceTransactionId!.Value, RefreshAsync);

    private Task OnOpenTargetTransactionCommand()
        => AppCommands.ShowEditView("EditBankTransaction", SelectedRecord!.TargetTransactionId!.Value, RefreshAsync);


    private bool CanCancelTransferCommand()
    {
        // Any status other than Cancelled or Reversed allows cancelling, including Posted or a
        // null status.
        return SelectedRecord != null && SelectedRecord.StatusCode != "Cancelled" && SelectedRecord.StatusCode != "Reversed";
    }

    private async Task OnCancelTransferCommand()
    {
        // Guards a direct call made without a selection.
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForEditMessage"], Obmerio.Core.Common.MessageTypes.Warning);
            return;
        }

        BankTransferDto? resultDto;
        // If the service result is not a success, the method returns without a success message or
        // reload.
        if (!(await dataService.CancelAsync(SelectedRecord.Id, CreateSystemCancelReason("Cancelled"))).TryEnsureSuccess(out resultDto))
        {
            return;
        }

        OnNotify(L["SaveSuccessMessage"], Obmerio.Core.Common.MessageTypes.Success);
        await RefreshAsync();
    }

    private bool CanReverseTransferCommand()
    {
        // Only Posted transfers can be reversed.
        return SelectedRecord != null && SelectedRecord.StatusCode == "Posted";
    }

    private async Task OnReverseTransferCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForEditMessage"], Obmerio.Core.Common.MessageTypes.Warning);
            return;
        }

        BankTransferDto? resultDto;
        // Same flow as cancelling, but calls ReverseAsync with a "Reversed" reason.
        if (!(await dataService.ReverseAsync(SelectedRecord.Id, CreateSystemCancelReason("Reversed"))).TryEnsureSuccess(out resultDto))
        {
            return;
        }

        OnNotify(L["SaveSuccessMessage"], Obmerio.Core.Common.MessageTypes.Success);
        await RefreshAsync();
    }

    private string CreateSystemCancelReason(string operation)
    {
        // Falls back to the record Id when the transfer number is blank; for number T-15 the
        // reason reads "Reversed: T-15 - " followed by the local time in the culture's short "g"
        // format.
        string transferNo = !string.IsNullOrWhiteSpace(SelectedRecord?.TransferNo) ? SelectedRecord.TransferNo : SelectedRecord?.Id.ToString();
        return $"{operation}: {transferNo} - {DateTime.Now:g}";
    }
}
