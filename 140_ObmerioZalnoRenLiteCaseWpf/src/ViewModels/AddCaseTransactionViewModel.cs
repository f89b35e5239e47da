using DevExpress.Mvvm;
using FluentValidation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Obmerio.Abstractions.Data;
using Obmerio.Core;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.Wpf;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.Helpers;
using DevExpress.DataAccess.ObjectBinding;
using Obmerio.ZalnoRen.Reports.Reports;
using System.Collections;
using DevExpress.DataAccess.CollectionDataSource;
using DevExpress.Utils.Extensions;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;

/// <summary>
/// Specializes the generic add view model for Guid keys, with separate create and update inputs and
/// the case transaction app service used for saving.
/// </summary>
public class AddCaseTransactionViewModel : AddViewModel<Guid, CreateCaseTransactionInput, UpdateCaseTransactionInput, CaseTransactionDto, ICaseTransactionAppService>
{
    #region Fields
    /// <summary>
    /// Set once by Dispose; async loaders and event handlers return early when it is true, so
    /// results that arrive after the dialog closes are ignored.
    /// </summary>
    private bool isDisposed;
    /// <summary>
    /// Re-entrancy guard for OnSave, cleared in its finally block so a failed or aborted save never
    /// leaves the dialog locked.
    /// </summary>
    private bool isSaving;
    private bool allowChangeTransactionType = true;
    private bool isOnlyCustomer = false;
    private SimpleMenuItem selectedReportDocument;
    /// <summary>
    /// Filled by InitializeAsync from the "ReportTemplates" file group; OnPrintReceiptCommand
    /// reports a missing template while it is null.
    /// </summary>
    Guid? reportTemplatesFileGroupId;
    private decimal activeCustomerInstallmentPlansTotal;
    private decimal notIncludedInInstallmentPlansTotal;
    /// <summary>
    /// True while this class writes ApplyAmount or IsSelected on installment rows itself;
    /// OnCustomerInstallmentPropertyChanged ignores changes made during that window, otherwise each
    /// programmatic write would trigger another clamp and another write.
    /// </summary>
    private bool isUpdatingCustomerInstallment;

    #endregion
    #region Properties 
    public bool AllowChangeTransactionType
    {
        get => allowChangeTransactionType;
        set
        {
            SetProperty(ref allowChangeTransactionType, value);
            OnPropertyChanged("CanChangeTransactionType");
        }
    }
    public bool IsOnlyCustomer
    {
        get => isOnlyCustomer;
        set
        {
            SetProperty(ref isOnlyCustomer, value);
            OnPropertyChanged("CanChangeTransactionType");
        }
    }
    public bool CanChangeTransactionType => true;

    /// <summary>
    /// Resolved from HostManager on every access rather than being stored in a field.
    /// </summary>
    private IFileAppService fileDataService => HostManager.GetRequiredService<IFileAppService>();
    private Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments.IAdjustmentAppService adjustmentDataService => HostManager.GetRequiredService<Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments.IAdjustmentAppService>();
    private Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers.ICustomerAppService customerDataService => HostManager.GetRequiredService<Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers.ICustomerAppService>();
    public IAsyncCommand PrintReceiptCommand { get; }
    public DelegateCommand AutoDistributeInstallmentsCommand { get; }
    public ObservableCollection<SimpleMenuItem> ReportDocumentMenuItems { get; set; }
    public SimpleMenuItem SelectedReportDocument
    {
        get => selectedReportDocument;
        // Once the view model is initialized, choosing a menu item both saves its key as the
        // default receipt in the "ReceiptSettings" user object and prints with it at once;
        // InitializeAsync assigns this property before it sets IsInitialized, so its own choices
        // neither save a setting nor print.
        set
        {
            SetProperty<SimpleMenuItem>(ref selectedReportDocument, value);
            OnPropertyChanged(nameof(SelectedReportDocument));

            if (IsInitialized)
            {
                if (!string.IsNullOrWhiteSpace(selectedReportDocument?.Key))
                {
                    var receiptCfg = userSettingsManager.GetObject<Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Settings.ReceiptSettingsModel>(
                        "ReceiptSettings", new Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Settings.ReceiptSettingsModel());
                    receiptCfg.DefaultReceiptDocumentName = selectedReportDocument.Key;
                    userSettingsManager.SetObject<Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Settings.ReceiptSettingsModel>(
                        "ReceiptSettings", receiptCfg);
                }
            }
            if (IsInitialized)
            {
                this.PrintReceiptCommand.Execute(selectedReportDocument?.Key);
            }
        }
    }

    public ICustomerSearchViewModel CustomerSearchViewModel { get; }

    private Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments.IInstallmentAppService installmentDataService
        => HostManager.GetRequiredService<Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments.IInstallmentAppService>();
    private Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans.IInstallmentPlanAppService installmentPlanDataService
        => HostManager.GetRequiredService<Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans.IInstallmentPlanAppService>();

    public decimal ActiveCustomerInstallmentPlansTotal
    {
        get => activeCustomerInstallmentPlansTotal;
        set => SetProperty(ref activeCustomerInstallmentPlansTotal, value);
    }

    public decimal NotIncludedInInstallmentPlansTotal
    {
        get => notIncludedInInstallmentPlansTotal;
        set => SetProperty(ref notIncludedInInstallmentPlansTotal, value);
    }

    /// <summary>
    /// Turns rows into (InstallmentId, ApplyAmount) pairs for the collection call; a null list
    /// yields nothing, and null rows, empty ids and amounts of zero or less are skipped. The query
    /// is lazy and runs when the service enumerates it.
    /// </summary>
    private static IEnumerable<(Guid InstallmentId, decimal ApplyAmount)> ToCollections(
        IReadOnlyList<CaseTransactionInstallmentItemViewModel> selected)
    {
        return (selected ?? Array.Empty<CaseTransactionInstallmentItemViewModel>())
            .Where(x => x != null)
            .Where(x => x.InstallmentId != Guid.Empty && x.ApplyAmount > 0m)
            .Select(x => (x.InstallmentId, x.ApplyAmount));
    }
    public ObservableCollection<CaseTransactionInstallmentItemViewModel> CustomerInstallments { get; }
    /// <summary>
    /// True only for a Collection transaction with a non-empty customer and at least one loaded
    /// installment row; CanPossibleCustomerInstallments applies the same test without requiring
    /// rows.
    /// </summary>
    public bool ShowCustomerInstallments
    {
        get
        {
            if (Model?.TransactionType == "Collection" && Model.CustomerId.HasValue && Model.CustomerId.Value != Guid.Empty)
            {
                return CustomerInstallments.Any();
            }
            return false;
        }
    }

    public bool CanPossibleCustomerInstallments
    {
        get
        {
            if (Model?.TransactionType == "Collection" && Model.CustomerId.HasValue && Model.CustomerId.Value != Guid.Empty)
            {
                return true;
            }
            return false;
        }
    }

    public decimal SelectedInstallmentsTotal => CustomerInstallments
        .Where(x => x.IsSelected)
        .Sum(x => x.ApplyAmount);

    /// <summary>
    /// Date part of the transaction date, or today when the model or date is missing; it is the
    /// cutoff for counting an installment as due.
    /// </summary>
    private DateTime InstallmentDistributionReferenceDate
        => (Model?.TransactionDate ?? DateTime.Today).Date;

    /// <summary>
    /// An installment counts as due when its due date is on or before the reference date; a null
    /// item gives false. Example: due 10 March, transaction dated 10 March, so it is due.
    /// </summary>
    private bool CanApplyAmountAutomatically(CaseTransactionInstallmentItemViewModel item)
    {
        var dueDate = item?.DueDate.Date;
        var referenceDate = InstallmentDistributionReferenceDate;
        return dueDate.HasValue && dueDate.Value <= referenceDate;
    }

    /// <summary>
    /// Clamps a requested amount to the range from zero to the smaller of the row's collectable
    /// amount and what the transaction amount leaves after the other selected rows. Example: Amount
    /// 1000, other selected rows 700, collectable 500, request 400: the limit from the model is
    /// 300, so the result is min(400, min(500, 300)) = 300; a negative request gives 0.
    /// </summary>
    private decimal GetAllowedApplyAmount(CaseTransactionInstallmentItemViewModel item, decimal applyAmount)
    {
        if (item == null)
        {
            return 0m;
        }
        var selectedTotalWithoutCurrent = CustomerInstallments
            .Where(x => !ReferenceEquals(x, item) && x.IsSelected)
            .Sum(x => x.ApplyAmount);
        var maxAmountFromModel = Math.Max(0m, (Model?.Amount ?? 0m) - selectedTotalWithoutCurrent);
        return Math.Min(Math.Max(0m, applyAmount), Math.Min(item.CollectableAmount, maxAmountFromModel));
    }

    /// <summary>
    /// When isSelected is null, the row ends up selected exactly when its clamped amount is
    /// positive. When it is false, the row is always deselected. So typing an amount into an
    /// unselected row selects it, and an amount clamped to zero deselects it.
    /// </summary>
    private void SetCustomerInstallmentApplyAmount(
        CaseTransactionInstallmentItemViewModel item,
        decimal applyAmount,
        bool? isSelected = null)
    {
        if (item == null)
        {
            return;
        }

        var normalizedApplyAmount = GetAllowedApplyAmount(item, applyAmount);
        var normalizedIsSelected = isSelected != false && normalizedApplyAmount > 0m;

        isUpdatingCustomerInstallment = true;

        try
        {
            item.ApplyAmount = normalizedApplyAmount;
            item.IsSelected = normalizedIsSelected;
        }
        finally
        {
            isUpdatingCustomerInstallment = false;
        }

        // Raised after the guard is cleared so bindings see the final total once.
        OnPropertyChanged(nameof(SelectedInstallmentsTotal));
    }

    /// <summary>
    /// The command fills rows in due-date order whether they are due or not; amount changes use the
    /// due-only variant below.
    /// </summary>
    private void OnAutoDistributeInstallmentsCommand()
    {
        DistributeInstallmentsAutomatically(false);
    }

    private void AutoDistributeDueInstallments()
    {
        DistributeInstallmentsAutomatically(true);
    }

    /// <summary>
    /// Greedy allocation that overwrites every row, including manual edits: rows are visited by due
    /// date, then order number, then id, and each takes min(collectable, remaining). Example:
    /// Amount 250 over three rows of 100 gives 100, 100, 50; any later rows get 0 and are
    /// deselected. With onlyDueInstallments, rows not yet due get 0 even while money remains.
    /// </summary>
    private void DistributeInstallmentsAutomatically(bool onlyDueInstallments)
    {
        var remainingAmount = Math.Max(0m, Model?.Amount ?? 0m);
        var installments = CustomerInstallments
            .OrderBy(x => x.DueDate)
            .ThenBy(x => x.OrderNumber)
            .ThenBy(x => x.InstallmentId)
            .ToList();

        isUpdatingCustomerInstallment = true;

        try
        {
            foreach (var item in installments)
            {
                var applyAmount = 0m;

                if (remainingAmount > 0m && (!onlyDueInstallments || CanApplyAmountAutomatically(item)))
                {
                    applyAmount = Math.Min(item.CollectableAmount, remainingAmount);
                }

                item.ApplyAmount = applyAmount;
                item.IsSelected = applyAmount > 0m;
                remainingAmount -= applyAmount;
            }
        }
        finally
        {
            isUpdatingCustomerInstallment = false;
        }

        OnPropertyChanged(nameof(SelectedInstallmentsTotal));
    }

    /// <summary>
    /// Walks only the selected rows in the same order and trims each to what is left of the amount,
    /// deselecting rows cut to zero. Example: Amount 150, selected rows holding 100 and 100 become
    /// 100 and 50.
    /// </summary>
    private void EnsureSelectedInstallmentsTotalWithinAmount()
    {
        var remainingAmount = Math.Max(0m, Model?.Amount ?? 0m);
        var selectedInstallments = CustomerInstallments
            .Where(x => x.IsSelected)
            .OrderBy(x => x.DueDate)
            .ThenBy(x => x.OrderNumber)
            .ThenBy(x => x.InstallmentId)
            .ToList();

        isUpdatingCustomerInstallment = true;

        try
        {
            foreach (var item in selectedInstallments)
            {
                var allowedApplyAmount = Math.Min(item.ApplyAmount, Math.Min(item.CollectableAmount, remainingAmount));
                item.ApplyAmount = allowedApplyAmount;
                item.IsSelected = allowedApplyAmount > 0m;
                remainingAmount -= allowedApplyAmount;
            }
        }
        finally
        {
            isUpdatingCustomerInstallment = false;
        }

        OnPropertyChanged(nameof(SelectedInstallmentsTotal));
    }

    /// <summary>
    /// The row is subscribed before it is added so that the first user edit is already clamped;
    /// Dispose detaches the same handler from every row.
    /// </summary>
    private void AddCustomerInstallment(CaseTransactionInstallmentItemViewModel item)
    {
        if (item == null)
        {
            return;
        }

        item.PropertyChanged += OnCustomerInstallmentPropertyChanged;
        CustomerInstallments.Add(item);
    }

    /// <summary>
    /// Reacts to user edits on a row. Checking a row that is due and has no amount fills it with
    /// its collectable amount. Checking a row that already has an amount re-clamps it. Unchecking a
    /// row zeroes it. Checking a row that is not due and has no amount leaves it selected at 0, and
    /// GetSelectedInstallmentCollections then excludes it. Editing the amount clamps it and sets
    /// the selection from the result.
    /// </summary>
    private void OnCustomerInstallmentPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (isUpdatingCustomerInstallment)
        {
            return;
        }

        if (sender is not CaseTransactionInstallmentItemViewModel item)
        {
            return;
        }

        if (e.PropertyName == nameof(CaseTransactionInstallmentItemViewModel.IsSelected))
        {
            if (item.IsSelected && item.ApplyAmount <= 0m && CanApplyAmountAutomatically(item))
            {
                SetCustomerInstallmentApplyAmount(item, item.CollectableAmount, true);
            }
            else if (item.IsSelected && item.ApplyAmount > 0m)
            {
                SetCustomerInstallmentApplyAmount(item, item.ApplyAmount, item.ApplyAmount > 0m);
            }
            else if (!item.IsSelected && item.ApplyAmount > 0m)
            {
                SetCustomerInstallmentApplyAmount(item, 0m, false);
            }
        }
        else if (e.PropertyName == nameof(CaseTransactionInstallmentItemViewModel.ApplyAmount))
        {
            SetCustomerInstallmentApplyAmount(item, item.ApplyAmount);
        }

        OnPropertyChanged(nameof(SelectedInstallmentsTotal));
    }

    /// <summary>
    /// Rows that are selected but hold zero are excluded, so only real allocations reach validation
    /// and saving.
    /// </summary>
    private IReadOnlyList<CaseTransactionInstallmentItemViewModel> GetSelectedInstallmentCollections()
    {
        return CustomerInstallments.Where(x => x.IsSelected && x.ApplyAmount > 0m).ToList();
    }

    /// <summary>
    /// A null or empty list passes. Otherwise it throws InvalidOperationException with the
    /// localized "InvalidAmount" text when any row is zero or negative, when a row exceeds its
    /// collectable amount, or when the total exceeds Model.Amount, where a null amount counts as 0.
    /// </summary>
    private void ValidateSelectedInstallmentCollections(IReadOnlyList<CaseTransactionInstallmentItemViewModel> selected)
    {
        if (selected == null || selected.Count == 0)
        {
            return;
        }

        if (selected.FirstOrDefault(x => x.ApplyAmount <= 0m || x.ApplyAmount > x.CollectableAmount) != null)
        {
            throw new InvalidOperationException(L["InvalidAmount"]);
        }

        var total = selected.Sum(x => x.ApplyAmount);        
        if (total > (Model!.Amount ?? 0m))
        {
            throw new InvalidOperationException(L["InvalidAmount"]);
        }
    }

    /// <summary>
    /// Müşterinin açık taksit planlarının toplamını ve <see cref="SelectedCustomer"/>'un
    /// bakiyesinden açık taksitlere dahil edilmemiş tutarı asenkron olarak hesaplar.
    /// </summary>
    public async Task LoadCustomerInstallmentPlanTotalsAsync()
    {
        if (isDisposed)
        {
            return;
        }

        // Resets first so that a customer without open plans shows the whole balance as not
        // included; a negative balance is shown as 0.
        ActiveCustomerInstallmentPlansTotal = 0m;
        NotIncludedInInstallmentPlansTotal = Math.Max(0m, SelectedCustomer?.Balance ?? 0m);

        var customerId = Model?.CustomerId ?? Guid.Empty;

        if (customerId == Guid.Empty)
        {
            return;
        }

        var installmentPlansResult = await installmentPlanDataService.GetByCustomerIdAsync(customerId);
        // A failed or empty plan query leaves the reset values in place.
        if (!installmentPlansResult.TryGetData(out var installmentPlans) || installmentPlans == null)
        {
            return;
        }
        // The customer may have changed during the await; results for a previous customer are
        // discarded.
        if (isDisposed || Model?.CustomerId != customerId)
        {
            return;
        }

        // A plan counts as open when InstallmentPlanStatusManager does not treat its status as
        // closed.
        var openPlanIds = installmentPlans
            .Where(x => !InstallmentPlanStatusManager.IsClosedStatus(x.InstallmentPlanStatus))
            .Select(x => x.Id)
            .ToHashSet();
        ActiveCustomerInstallmentPlansTotal = installmentPlans
            .Where(x => openPlanIds.Contains(x.Id))
            .Sum(x => x.TotalAmount);

        // With no open plans no installment can be outstanding, so the second query is skipped.
        if (openPlanIds.Count == 0)
        {
            return;
        }

        var installmentsResult = await installmentDataService.GetByCustomerIdAsync(customerId);
        if (!installmentsResult.TryGetData(out var installments) || installments == null)
        {
            return;
        }
        if (isDisposed || Model?.CustomerId != customerId)
        {
            return;
        }

        // Outstanding amount per installment is the amount minus what has been paid, floored at 0
        // so overpaid rows do not reduce the total.
        var outstandingInstallmentTotal = installments
            .Where(x => x.InstallmentPlanId.HasValue && openPlanIds.Contains(x.InstallmentPlanId.Value))
            .Sum(x => Math.Max(0m, x.Amount - x.PaidAmount));

        // Example: balance 5000 with 3200 outstanding in open plans gives 1800; if outstanding
        // exceeds the balance the result is 0.
        NotIncludedInInstallmentPlansTotal = Math.Max(0m, (SelectedCustomer?.Balance ?? 0m) - outstandingInstallmentTotal);
    }

    public async Task LoadCustomerInstallmentsAsync()
    {
        if (isDisposed)
        {
            return;
        }
        // The dialog shrinks back to the default 460 by 540 while the list reloads, and widens to
        // 1080 only when rows remain to show.
        WindowViewModel.Width = 460;
        WindowViewModel.Height = 540;
        CustomerInstallments.Clear();
        OnPropertyChanged(nameof(CustomerInstallments));
        OnPropertyChanged(nameof(ShowCustomerInstallments));
        OnPropertyChanged(nameof(SelectedInstallmentsTotal));
        if (!CanPossibleCustomerInstallments)
        {
            return;
        }
        var customerId = Model!.CustomerId!.Value;
        var installmentResult = await installmentDataService.GetUnpaidByCustomerIdAsync(customerId);
        // Stale result check, as in the plan totals loader.
        if (isDisposed || Model?.CustomerId != customerId)
        {
            return;
        }
        if (!installmentResult.TryGetData(out var items) || items == null)
        {
            return;
        }
        foreach (var i in items)
        {
            // Skips rows already listed under the same installment id, and also drops "Paid" and
            // "Canceled" statuses even though the query asks only for unpaid items.
            if (!CustomerInstallments.Any(x => x.InstallmentId == i.Id) &&
                i.InstallmentStatus != "Paid" && i.InstallmentStatus != "Canceled")
            {
                // New rows have an empty Id and start unselected at 0; the amount is filled when
                // the user checks a row or through automatic distribution.
                var installment = new CaseTransactionInstallmentItemViewModel
                {
                    Id = Guid.Empty,
                    InstallmentId = i.Id,
                    OrderNumber = i.OrderNumber,
                    DueDate = i.DueDate,
                    InstallmentAmount = i.Amount,
                    PaidAmount = i.PaidAmount,
                    DocumentNumber = i.DocumentNumber,
                    InstallmentPlanId = i.InstallmentPlanId,
                    IsSelected = false,
                    ApplyAmount = 0m
                };
                AddCustomerInstallment(installment);
            }
        }
        OnPropertyChanged(nameof(CustomerInstallments));
        OnPropertyChanged(nameof(ShowCustomerInstallments));
        OnPropertyChanged(nameof(SelectedInstallmentsTotal));

        if (ShowCustomerInstallments)
        {
            WindowViewModel.Width = 1080;
        }
    }
    #endregion

    #region Ctor
    /// <summary>
    /// Subscribes to the data cache so cached customers can fill SelectedCustomer without a service
    /// call, and disposes itself when the view closes.
    /// </summary>
    public AddCaseTransactionViewModel(ICaseTransactionAppService appService) : base(appService)
    {
        CustomerInstallments = new ObservableCollection<CaseTransactionInstallmentItemViewModel>();
        PrintReceiptCommand = new AsyncCommand<string>(OnPrintReceiptCommand, CanExecutePrintReceiptCommand);
        AutoDistributeInstallmentsCommand = new DelegateCommand(OnAutoDistributeInstallmentsCommand);
        AddNewTitleResourceKey = "CaseTransaction_AddNewTitle";
        EditTitleResourceKey = "CaseTransaction_EditTitle";
        DuplicateTitleResourceKey = "CaseTransaction_DuplicateTitle";

        // Matches the narrow size that LoadCustomerInstallmentsAsync restores when no installments
        // are shown.
        this.EditDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 540, Width = 460 };
        this.CreateDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 540, Width = 460 };

        CustomerSearchViewModel = HostManager.GetRequiredService<ICustomerSearchViewModel>();

        ShowSaveAndExitButton = true;
        ShowSaveButton = true;
        DataCache.PropertyChanged += OnDataCachePropertyChanged;
        Closed += OnViewClosed;
    }
    /// <summary>
    /// Runs only once; it detaches every handler this class attached and clears the customer search
    /// callback before calling the base Dispose.
    /// </summary>
    public override void Dispose()
    {
        if (isDisposed)
        {
            return;
        }
        isDisposed = true;
        DataCache.PropertyChanged -= OnDataCachePropertyChanged;
        Closed -= OnViewClosed;
        if (Model != null)
        {
            Model.PropertyChanged -= OnModelPropertyChanged;
        }
        CustomerSearchViewModel.AfterComplete = null;
        foreach (var installment in CustomerInstallments)
        {
            installment.PropertyChanged -= OnCustomerInstallmentPropertyChanged;
        }
        base.Dispose();
    }

    private void OnViewClosed(object sender, EventArgs e)
    {
        Dispose();
    }

    /// <summary>
    /// Arka planda yüklenen referans verileri hazır olduğunda cache'teki müşteri listesiyle
    /// seçili müşteriyi (<see cref="SelectedCustomer"/>) backend sorgusu beklemeden doldurur.
    /// Böylece POS açılırken seçili müşteri ve ilgili bakiyeler önceden yüklenmiş olur.
    /// </summary>
    private async void OnDataCachePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (isDisposed || Model == null)
        {
            return;
        }

        if (e.PropertyName != "Customers")
        {
            return;
        }

        // Cache notifications may come from a background thread. In that case the handler queues
        // itself on the UI dispatcher and returns, so model and collection updates run on the UI
        // thread.
        var dispatcher = System.Windows.Application.Current?.Dispatcher;
        if (dispatcher != null && !dispatcher.CheckAccess())
        {
            dispatcher.InvokeAsync(() => OnDataCachePropertyChanged(sender, e));
            return;
        }

        // Tries the cached "CustomersById" map first, then refreshes the plan totals that depend
        // on the customer's balance.
        await SetSelectedCustomerFromModelAsync(useCache: true);
        if (isDisposed)
        {
            return;
        }
        await LoadCustomerInstallmentPlanTotalsAsync();
    }

    /// <summary>
    /// An empty customer id clears the selection. Otherwise the customer comes from the cache when
    /// allowed and found there, and from the service detail call if not. A failed call sets null,
    /// and a result for a customer that is no longer selected is dropped.
    /// </summary>
    private async Task SetSelectedCustomerFromModelAsync(bool useCache = false)
    {
        if (isDisposed)
        {
            return;
        }

        var customerId = Model?.CustomerId ?? Guid.Empty;
        if (customerId == Guid.Empty)
        {
            SelectedCustomer = null;
            return;
        }

        if (useCache)
        {
            var customersById = DataCache.Get<Dictionary<Guid, CustomerDto>>("CustomersById");
            if (customersById != null && customersById.TryGetValue(customerId, out var cachedCustomer))
            {
                SelectedCustomer = cachedCustomer;
                return;
            }
        }

        var result = await customerDataService.GetDetailByIdAsync(customerId);
        if (isDisposed || Model?.CustomerId != customerId)
        {
            return;
        }

        SelectedCustomer = result.TryGetData(out var customer) ? customer : null;
    }

    #endregion

    #region Methods
    /// <summary>
    /// Printing needs a saved record: the id must not be Guid.Empty and the model must have no
    /// unsaved changes.
    /// </summary>
    private bool CanExecutePrintReceiptCommand(string arg)
    {
        var modelId = Model?.Id;
        return (!modelId.HasValue || modelId.Value != Guid.Empty) && !Model.IsDirty;
    }

    /// <summary>
    /// Builds the receipt menu from active files in the template group whose names start with
    /// "Receipt" and end with "_" plus the current culture name. It first selects the first entry,
    /// then switches to the user's saved default receipt when that key is present in the menu.
    /// </summary>
    public override async Task InitializeAsync()
    {
        var reportTemplatesGroup = await FileMetadataCache.GetGroupAsync("ReportTemplates");
        reportTemplatesFileGroupId = reportTemplatesGroup?.Id;

        if (reportTemplatesFileGroupId.HasValue && reportTemplatesFileGroupId.Value != Guid.Empty)
        {
            var files = await FileMetadataCache.GetFilesAsync(reportTemplatesFileGroupId.Value);
            var receiptFiles = files?
                .Where(w => w.FileName.StartsWith("Receipt")
                    && w.FileName.EndsWith("_" + ApplicationSettings.CultureName)
                    && w.FileGroupId == reportTemplatesFileGroupId.Value
                    && w.IsActive)
                .ToList() ?? new List<IFileDto>();

            ReportDocumentMenuItems = AppCommands.PrepareMenuItems(receiptFiles);
            OnPropertyChanged(nameof(ReportDocumentMenuItems));
            SelectedReportDocument = ReportDocumentMenuItems.FirstOrDefault();

            var defaultReceiptDocumentName = userSettingsManager.GetObject<Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Settings.ReceiptSettingsModel>(
                "ReceiptSettings", new Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Settings.ReceiptSettingsModel())?.DefaultReceiptDocumentName;
            var defaultReportDocument = ReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultReceiptDocumentName);
            if (defaultReportDocument != null)
            {
                SelectedReportDocument = defaultReportDocument;
            }
        }

        // If the dialog closed while templates were loading, the callback and model subscription
        // are not wired.
        if (isDisposed)
        {
            return;
        }

        CustomerSearchViewModel.AfterComplete = async customerDto =>
        {
            // Reads Id dynamically from the chosen search result; assigning CustomerId raises the
            // model change that reloads the customer and installments.
            Model.CustomerId = (Guid?)((dynamic)customerDto).Id;
            await Task.CompletedTask;
        };

        // Removing the handler before adding it keeps a single subscription if initialization runs
        // more than once.
        Model.PropertyChanged -= OnModelPropertyChanged;
        Model.PropertyChanged += OnModelPropertyChanged;
        IsInitialized = true;
        await base.InitializeAsync();
    }

    /// <summary>
    /// Order matters: the customer is loaded first because the plan totals read
    /// SelectedCustomer.Balance. After an amount change, due installments are redistributed and
    /// then the selected rows are trimmed to fit the new amount.
    /// </summary>
    private async void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (isDisposed || !IsInitialized)
        {
            return;
        }

        if (e.PropertyName == nameof(CreateCaseTransactionInput.CustomerId) || e.PropertyName == nameof(CreateCaseTransactionInput.TransactionType))
        {
            await SetSelectedCustomerFromModelAsync();
            await LoadCustomerInstallmentPlanTotalsAsync();
            await LoadCustomerInstallmentsAsync();
        }
        else if (e.PropertyName == nameof(CreateCaseTransactionInput.Amount))
        {
            AutoDistributeDueInstallments();
            EnsureSelectedInstallmentsTotalWithinAmount();
        }
    }

    private CustomerDto selectedCustomer;
    public CustomerDto SelectedCustomer
    {
        get => selectedCustomer;
        set => SetProperty(ref selectedCustomer, value);
    }

    /// <summary>
    /// Refuses records with an empty id and falls back to the selected menu key when no name is
    /// passed. It looks up a .repx template by name, with leading underscores trimmed, inside the
    /// template group. The report is previewed when the selected menu item's CommandParameter is
    /// "Preview" and printed otherwise, using the printer name and copy count from the receipt
    /// settings.
    /// </summary>
    private async Task OnPrintReceiptCommand(string reportName)
    {
        var modelId = Model?.Id;
        if (modelId.HasValue && modelId.Value == Guid.Empty)
        {
            this.OnNotify(L["SelectRecordForEditMessage"], Obmerio.Core.Common.MessageTypes.Error);
            return;
        }

        if (string.IsNullOrEmpty(reportName))
        {
            reportName = SelectedReportDocument?.Key;
        }

        if (reportTemplatesFileGroupId == null)
        {
            this.OnNotify(L["ReportTemplate_NotFound"], Obmerio.Core.Common.MessageTypes.Error);
            return;
        }
        var fileDtoResult = await fileDataService.FirstOrDefaultAsync(
            f => f.FileName == reportName.TrimStart('_') && f.FileExtension == ".repx" && f.FileGroupId == reportTemplatesFileGroupId
        );

        if (fileDtoResult == null || !fileDtoResult.TryGetData(out var reportTemplatesFile) || reportTemplatesFile == null ||
            reportTemplatesFile.FileContent == null || reportTemplatesFile.FileContent.Length == 0)
        {
            this.OnNotify(L["ReportTemplate_NotFound"], Obmerio.Core.Common.MessageTypes.Error);
            return;
        }

        var receiptCfg = userSettingsManager.GetObject<Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Settings.ReceiptSettingsModel>(
            "ReceiptSettings", new Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Settings.ReceiptSettingsModel());

        await AppCommands.PrintReport(reportTemplatesFile.FileContent, odses =>
            {
                async Task PrintReceipt()
                {                        
                    // Uses the first adjustment returned, or null when the call fails or returns
                    // none, when building the receipt data.
                    var adjustmentResult = await adjustmentDataService.GetAllAsync();
                    adjustmentResult.TryGetData(out var adjusments);
                    var adjustment = adjusments?.FirstOrDefault();
                    var list = await ReportDataUtils.CreateReceiptsInfo(ApplicationSettings, CurrentUser, Model!.Id, adjustment);
                    foreach (var ods in odses)
                    {                            
                        // Only data sources declared with the CaseTransactionInfo type are
                        // replaced; Constructor is cleared before the prepared list is assigned in
                        // place of the type.
                        if (ods.DataSource is Type t && t == typeof(CaseTransactionInfo))
                        {
                            ods.Constructor = null;
                            ods.DataSource = list;
                        }                            
                    }
                    await Task.CompletedTask;
                }
                return PrintReceipt();
            },
            SelectedReportDocument.CommandParameter.Equals("Preview"),
            receiptCfg.DefaultReceiptPrinterName,
            receiptCfg.NumberOfReceiptCopiesToPrint
        );
    }

    /// <summary>
    /// Payment and Expense post the amount as receivable, and Collection posts it as debt; other
    /// types, such as Transfer, keep their values here because OnSave sets them. Installment
    /// validation throws before the base hook runs.
    /// </summary>
    protected override async Task OnBeforeSave(CreateCaseTransactionInput model)
    {
        if (model.TransactionType == CaseTransactionTypes.Payment.ToString())
        {
            model.Debt = 0m;
            model.Receivable = model.Amount;
        }
        else if (model.TransactionType == CaseTransactionTypes.Collection.ToString())
        {
            model.Debt = model.Amount;
            model.Receivable = 0m;
        }
        else if (model.TransactionType == CaseTransactionTypes.Expense.ToString())
        {
            model.Debt = 0m;
            model.Receivable = model.Amount;
        }

        if (CanPossibleCustomerInstallments)
        {
            var selectedCollections = GetSelectedInstallmentCollections();
            ValidateSelectedInstallmentCollections(selectedCollections);
        }
        await base.OnBeforeSave(model);
    }
    public async override Task OnSave(string parameter)
    {
        if (isSaving)
        {
            return;
        }

        isSaving = true;
        IsLoading = true;
        try
        {
            // A default id marks a new record.
            var isNew = Model.Id == default;

            // A new transfer is saved as two linked records. The outgoing side is saved first on
            // OutputCaseDefinitionId as a receivable. The model then becomes the incoming side,
            // with debt on InputCaseDefinitionId and TransferId pointing at the first record. If
            // the first save fails, nothing further is saved.
            if (isNew && Model.TransactionType == CaseTransactionTypes.Transfer.ToString())
            {
                var inputModel = Model.To<CreateCaseTransactionInput>(new CreateCaseTransactionInput());
                inputModel.CaseDefinitionId = Model.OutputCaseDefinitionId;
                inputModel.Debt = 0m;
                inputModel.Receivable = Model.Amount;
                inputModel.TransferId = null;

                var inputmodelResult = await appService.AddAsync(inputModel, autoSave: true);
                if (inputmodelResult.TryEnsureSuccess(out var savedInputModel))
                {
                    Model.TransferId = savedInputModel.Id;
                    Model.CaseDefinitionId = Model.InputCaseDefinitionId;
                    Model.Debt = Model.Amount;
                    Model.Receivable = 0m;
                }
                else
                {
                    return;
                }
            }

            // Captured before the save, and only when the installment panel is visible; otherwise
            // no collections are recorded.
            var selectedInstallments = ShowCustomerInstallments
                ? GetSelectedInstallmentCollections()
                : Array.Empty<CaseTransactionInstallmentItemViewModel>();

            if (isNew)
            {
                await base.OnSave(parameter);
            }
            else
            {
                // The edit path runs the debt/receivable mapping and validation itself, then
                // copies the model field by field into the update input.
                await OnBeforeSave(Model!);
                var editModel = new UpdateCaseTransactionInput
                {
                    Id = Model.Id,
                    InternalId = Model.InternalId,
                    TransactionDate = Model.TransactionDate,
                    TransactionType = Model.TransactionType,
                    CaseDefinitionId = Model.CaseDefinitionId,
                    OutputCaseDefinitionId = Model.OutputCaseDefinitionId,
                    InputCaseDefinitionId = Model.InputCaseDefinitionId,
                    CaseTransactionGroupId = Model.CaseTransactionGroupId,
                    CustomerId = Model.CustomerId,
                    DocumentNumber = Model.DocumentNumber,
                    Debt = Model.Debt,
                    Receivable = Model.Receivable,
                    Remark = Model.Remark,
                    TransferId = Model.TransferId,
                    ReceiptId = Model.ReceiptId,
                    Amount = Model.Amount
                };
                try
                {
                    var result = await appService.UpdateAsync(Model.Id, editModel, autoSave: true);
                    if (!result.TryEnsureSuccess(out var dto) || dto == null)
                    {
                        return;
                    }
                    // Clearing the dirty flag is what makes the print command available after an
                    // edit.
                    Model.SetIsDirty(false);
                    this.OnSaveCompleted(dto, parameter);
                }
                catch (Exception ex)
                {
                    OnSaveFailed(ex);
                    return;
                }
            }
            // Collections are recorded only for new Collection transactions that received an id;
            // edits do not re-record them. The rows are validated again against the current
            // amount. A failed record call throws, although the transaction itself is already
            // saved by then.
            if (isNew && Model.TransactionType == CaseTransactionTypes.Collection.ToString() && Model.Id != default)
            {
                if (selectedInstallments.Count > 0)
                {
                    ValidateSelectedInstallmentCollections(selectedInstallments);
                    var recordResult = await installmentDataService.RecordCollectionByCaseTransactionAsync(
                        Model.Id,
                        ToCollections(selectedInstallments));
                    if (!recordResult.TryEnsureSuccess(out var recorded))
                    {
                        throw new InvalidOperationException(L["OperationFailed"]);
                    }
                }
            }
        }
        finally
        {
            // Runs on every exit, including the early returns and exceptions above, so the busy
            // state is always cleared.
            isSaving = false;
            IsLoading = false;
        }
    }

    #endregion

}
