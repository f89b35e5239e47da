/*
 * Edits one cash-case transaction in a dialog. For a collection with a customer, it also lets the
 * user spread the transaction amount over that customer's open installments. Changes to the
 * model's customer or type reload the customer and the installment-plan totals, and a change to
 * Amount redistributes the installment rows. Each edit to a row is clamped against the row's
 * collectable amount and against the part of the transaction amount not yet used. OnAfterSetModel
 * captures the original customer and loads everything. OnBeforeUpdate derives Debt and Receivable
 * and clears earlier collections, and OnSave updates a transfer's partner record, saves, and then
 * records the selected collections. After each await, the code stops if the view model was
 * disposed or the customer changed, so stale results are dropped.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;

/// <summary>
/// Edit dialog for a case transaction. Receipt templates come from the "ReportTemplates" file
/// group, and installment rows are shown only for "Collection" transactions.
/// </summary>
public class EditCaseTransactionViewModel : EditViewModel<Guid, CreateCaseTransactionInput, UpdateCaseTransactionInput, CaseTransactionDto, ICaseTransactionAppService>
{
	/// <summary>
	/// Set once by Dispose. Async continuations and event handlers check it to stop working on a
	/// closed dialog.
	/// </summary>
	private bool isDisposed;
	private bool allowChangeTransactionType = true;

	/// <summary>
	/// Setting this raises CanChangeTransactionType as well, because that property is computed from
	/// this value.
	/// </summary>
	public bool AllowChangeTransactionType
	{
		get => allowChangeTransactionType;
		set
		{
			SetProperty(ref allowChangeTransactionType, value);
			OnPropertyChanged(nameof(CanChangeTransactionType));
		}
	}

	private bool isOnlyCustomer;

	/// <summary>
	/// Also raises CanChangeTransactionType, which is false while this is true.
	/// </summary>
	public bool IsOnlyCustomer
	{
		get => isOnlyCustomer;
		set
		{
			SetProperty(ref isOnlyCustomer, value);
			OnPropertyChanged(nameof(CanChangeTransactionType));
		}
	}

	public bool CanChangeTransactionType => AllowChangeTransactionType && !IsOnlyCustomer;

	/// <summary>
	/// Each access resolves the service again from HostManager instead of caching it.
	/// </summary>
	private IFileAppService fileDataService => HostManager.GetRequiredService<IFileAppService>();
	private IAdjustmentAppService adjustmentDataService => HostManager.GetRequiredService<IAdjustmentAppService>();
	private ICustomerAppService customerDataService => HostManager.GetRequiredService<ICustomerAppService>();
	public IAsyncCommand PrintReceiptCommand { get; }
	public DelegateCommand AutoDistributeInstallmentsCommand { get; }

	public ObservableCollection<SimpleMenuItem> ReportDocumentMenuItems { get; set; }
	private SimpleMenuItem selectedReportDocument;

	/// <summary>
	/// Once IsInitialized is true, every assignment prints the chosen document, and a non-blank key
	/// is also saved as the default receipt under "ReceiptSettings". Picking a menu item therefore
	/// both remembers it and prints it.
	/// </summary>
	public SimpleMenuItem SelectedReportDocument
	{
		get => selectedReportDocument;
		set
		{
			SetProperty(ref selectedReportDocument, value, nameof(SelectedReportDocument));
			OnPropertyChanged(nameof(SelectedReportDocument));

			if (IsInitialized && !string.IsNullOrWhiteSpace(selectedReportDocument?.Key))
			{
				var receiptSettingsModel = userSettingsManager.GetObject("ReceiptSettings", new ReceiptSettingsModel());
				receiptSettingsModel.DefaultReceiptDocumentName = selectedReportDocument.Key;
				userSettingsManager.SetObject("ReceiptSettings", receiptSettingsModel);
			}

			if (IsInitialized)
			{
				PrintReceiptCommand.Execute(selectedReportDocument?.Key);
			}
		}
	}

	/// <summary>
	/// Filled by InitializeAsync. While it is null, OnPrintReceiptCommand warns that no template
	/// was found.
	/// </summary>
	private Guid? reportTemplatesFileGroupId;
	public ICustomerSearchViewModel CustomerSearchViewModel { get; }

	private IInstallmentAppService installmentDataService => HostManager.GetRequiredService<IInstallmentAppService>();
	private IInstallmentPlanAppService installmentPlanDataService => HostManager.GetRequiredService<IInstallmentPlanAppService>();

	/// <summary>
	/// Sum of TotalAmount over the customer's plans that InstallmentPlanStatusManager does not
	/// treat as closed.
	/// </summary>
	private decimal activeCustomerInstallmentPlansTotal;

	public decimal ActiveCustomerInstallmentPlansTotal
	{
		get => activeCustomerInstallmentPlansTotal;
		set => SetProperty(ref activeCustomerInstallmentPlansTotal, value);
	}

	/// <summary>
	/// Customer balance minus the unpaid remainder of installments in open plans, never below zero.
	/// </summary>
	private decimal notIncludedInInstallmentPlansTotal;

	public decimal NotIncludedInInstallmentPlansTotal
	{
		get => notIncludedInInstallmentPlansTotal;
		set => SetProperty(ref notIncludedInInstallmentPlansTotal, value);
	}

	/// <summary>
	/// Converts rows into the (installment, amount) pairs passed to
	/// RecordCollectionByCaseTransactionAsync. A null list gives an empty sequence. Null rows, rows
	/// with an empty InstallmentId and rows with a non-positive amount are dropped. The result is
	/// lazy and is enumerated by the caller.
	/// </summary>
	private static IEnumerable<(Guid InstallmentId, decimal ApplyAmount)> ToCollections(IReadOnlyList<CaseTransactionInstallmentItemViewModel> selected)
	{
		return (selected ?? [])
			.Where(x => x != null)
			.Where(x => x.InstallmentId != Guid.Empty && x.ApplyAmount > 0m)
			.Select(x => (x.InstallmentId, x.ApplyAmount));
	}

	/// <summary>
	/// Rows must be added through AddCustomerInstallment so that their change events reach
	/// OnCustomerInstallmentPropertyChanged.
	/// </summary>
	public ObservableCollection<CaseTransactionInstallmentItemViewModel> CustomerInstallments { get; }

	/// <summary>
	/// True when an installment linked to this transaction already has a payment. The customer is
	/// then locked both in the UI, through CanChangeCustomer, and in OnBeforeUpdate.
	/// </summary>
	private bool hasPaidInstallmentSliceForCurrentTransaction;

	public bool HasPaidInstallmentSliceForCurrentTransaction
	{
		get => hasPaidInstallmentSliceForCurrentTransaction;
		private set
		{
			// CanChangeCustomer is raised only when the value actually changes.
			if (SetProperty(ref hasPaidInstallmentSliceForCurrentTransaction, value))
				OnPropertyChanged(nameof(CanChangeCustomer));
		}
	}

	public bool CanChangeCustomer => !HasPaidInstallmentSliceForCurrentTransaction;

	/// <summary>
	/// Unlike CanPossibleCustomerInstallments, this also needs at least one loaded row. It decides
	/// whether the dialog widens.
	/// </summary>
	public bool ShowCustomerInstallments =>
		Model?.TransactionType == "Collection" &&
		Model.CustomerId.HasValue &&
		Model.CustomerId.Value != Guid.Empty &&
		CustomerInstallments.Any();

	public bool CanPossibleCustomerInstallments =>
		Model?.TransactionType == "Collection" &&
		Model.CustomerId.HasValue &&
		Model.CustomerId.Value != Guid.Empty;

	/// <summary>
	/// Recomputed on each read. Any code that changes selections or amounts raises this property by
	/// hand.
	/// </summary>
	public decimal SelectedInstallmentsTotal => CustomerInstallments
		.Where(x => x.IsSelected)
		.Sum(x => x.ApplyAmount);

	/// <summary>
	/// Installments due on or before this day count as due. Example: a transaction dated the 10th
	/// makes an installment due on the 10th eligible, and one due on the 11th not eligible.
	/// </summary>
	private DateTime InstallmentDistributionReferenceDate => (Model?.TransactionDate ?? DateTime.Today).Date;
	/// <summary>
	/// Customer as it was when the model was set, or Guid.Empty if there was none. Earlier
	/// collections are deleted under this id, and it is compared against to detect a customer
	/// change.
	/// </summary>
	private Guid originalCustomerId;
	/// <summary>
	/// While true, row PropertyChanged events are ignored, so bulk or clamped updates don't
	/// re-enter the row handler.
	/// </summary>
	private bool isUpdatingCustomerInstallment;

	/// <summary>
	/// A null item yields a null comparison, which is treated as false.
	/// </summary>
	private bool CanApplyAmountAutomatically(CaseTransactionInstallmentItemViewModel item)
	{
		return item?.DueDate.Date <= InstallmentDistributionReferenceDate;
	}

	/// <summary>
	/// Limits a requested amount to the smallest of: the request (floored at 0), the row's
	/// collectable amount, and the transaction amount left after the other selected rows. Example:
	/// Amount 1000, others selected 700, collectable 500, request 600 gives min(600, min(500, 300))
	/// = 300.
	/// </summary>
	private decimal GetAllowedApplyAmount(CaseTransactionInstallmentItemViewModel item, decimal applyAmount)
	{
		if (item == null)
			return 0m;

		var effectedTotal = CustomerInstallments
			.Where(x => x != item && x.IsSelected)
			.Sum(x => x.ApplyAmount);

		var transactionRemaining = Math.Max(0m, (Model?.Amount ?? 0m) - effectedTotal);
		return Math.Min(Math.Max(0m, applyAmount), Math.Min(item.CollectableAmount, transactionRemaining));
	}

	/// <summary>
	/// With isSelected null or true, the row stays selected only if the clamped amount is positive.
	/// With false, it is deselected. This means editing the amount of an unselected row to a
	/// positive value selects it.
	/// </summary>
	private void SetCustomerInstallmentApplyAmount(
		CaseTransactionInstallmentItemViewModel item,
		decimal applyAmount,
		bool? isSelected = null)
	{
		if (item == null)
			return;

		var allowedApplyAmount = GetAllowedApplyAmount(item, applyAmount);
		var selected = isSelected != false && allowedApplyAmount > 0;

		// Set before writing to the row, so the row's own change events are ignored. The finally
		// block resets it even if a setter throws.
		isUpdatingCustomerInstallment = true;

		try
		{
			item.ApplyAmount = allowedApplyAmount;
			item.IsSelected = selected;
		}
		finally
		{
			isUpdatingCustomerInstallment = false;
		}

		OnPropertyChanged(nameof(SelectedInstallmentsTotal));
	}

	/// <summary>
	/// Manual command: fills rows in order without regard to due date.
	/// </summary>
	private void OnAutoDistributeInstallmentsCommand()
	{
		DistributeInstallmentsAutomatically(false);
	}

	/// <summary>
	/// Used when Amount changes: only installments already due receive an amount.
	/// </summary>
	private void AutoDistributeDueInstallments()
	{
		DistributeInstallmentsAutomatically(true);
	}

	/// <summary>
	/// Resets every row, then gives each row min(collectable, remaining) in due-date, order-number
	/// and id order, which keeps the result stable. Example: Amount 250 with three rows collectable
	/// 100 each gives 100, 100, 50. Rows that are not due, when onlyDueInstallments is set, get 0
	/// and are deselected.
	/// </summary>
	private void DistributeInstallmentsAutomatically(bool onlyDueInstallments)
	{
		var remaining = Math.Max(0m, Model?.Amount ?? 0m);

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
				decimal applyAmount = 0m;

				if (remaining > 0m && (!onlyDueInstallments || CanApplyAmountAutomatically(item)))
				{
					applyAmount = Math.Min(item.CollectableAmount, remaining);
				}

				item.ApplyAmount = applyAmount;
				item.IsSelected = applyAmount > 0m;

				remaining -= applyAmount;
			}
		}
		finally
		{
			isUpdatingCustomerInstallment = false;
		}

		OnPropertyChanged(nameof(SelectedInstallmentsTotal));
	}

	/// <summary>
	/// Only shrinks amounts. Selected rows are walked in the same order and each is capped at what
	/// remains. Example: Amount 150 with selected amounts 100 and 100 gives 100 and 50. A row that
	/// reaches 0 is deselected.
	/// </summary>
	private void EnsureSelectedInstallmentsTotalWithinAmount()
	{
		var remaining = Math.Max(0m, Model?.Amount ?? 0m);

		var installments = CustomerInstallments
			.Where(x => x.IsSelected)
			.OrderBy(x => x.DueDate)
			.ThenBy(x => x.OrderNumber)
			.ThenBy(x => x.InstallmentId)
			.ToList();

		isUpdatingCustomerInstallment = true;

		try
		{
			foreach (var item in installments)
			{
				var allowed = Math.Min(item.ApplyAmount, Math.Min(item.CollectableAmount, remaining));
				item.ApplyAmount = allowed;
				item.IsSelected = allowed > 0m;
				remaining -= allowed;
			}
		}
		finally
		{
			isUpdatingCustomerInstallment = false;
		}

		OnPropertyChanged(nameof(SelectedInstallmentsTotal));
	}

	/// <summary>
	/// Subscribes before adding. Dispose unsubscribes every row still in the collection.
	/// </summary>
	private void AddCustomerInstallment(CaseTransactionInstallmentItemViewModel item)
	{
		if (item == null)
			return;

		item.PropertyChanged += OnCustomerInstallmentPropertyChanged;
		CustomerInstallments.Add(item);
	}

	/// <summary>
	/// Reacts to a user editing a row. Selecting a due row with no amount fills it with its
	/// collectable amount, clamped. Selecting a row that has an amount re-clamps it. Deselecting
	/// clears the amount. Selecting a row that is not yet due with no amount leaves it selected at
	/// 0. Editing the amount re-clamps it, and the selection follows whether the result is
	/// positive.
	/// </summary>
	private void OnCustomerInstallmentPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		if (isUpdatingCustomerInstallment)
			return;

		if (sender is not CaseTransactionInstallmentItemViewModel item)
			return;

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
	/// Snapshot list, so later row edits don't change what is validated or recorded.
	/// </summary>
	private IReadOnlyList<CaseTransactionInstallmentItemViewModel> GetSelectedInstallmentCollections()
	{
		return CustomerInstallments
			.Where(x => x.IsSelected)
			.Where(x => x.ApplyAmount > 0m)
			.ToList();
	}

	/// <summary>
	/// Passes for a null or empty list. Otherwise it throws if any row is non-positive or above its
	/// collectable amount, or if the total exceeds Model.Amount (null counts as 0). It reads Model,
	/// so Model must be set.
	/// </summary>
	private void ValidateSelectedInstallmentCollections(IReadOnlyList<CaseTransactionInstallmentItemViewModel> selected)
	{
		if (selected == null || selected.Count == 0)
			return;

		var invalid = selected.FirstOrDefault(x => x.ApplyAmount <= 0m || x.ApplyAmount > x.CollectableAmount);

		if (invalid != null)
			throw new InvalidOperationException(L["InvalidAmount"]);

		if (selected.Sum(x => x.ApplyAmount) > (Model.Amount ?? 0m))
			throw new InvalidOperationException(L["InvalidAmount"]);
	}

	/// <summary>
	/// The DataCache and Closed subscriptions made here are removed in Dispose.
	/// </summary>
	public EditCaseTransactionViewModel(ICaseTransactionAppService appService) : base(appService)
	{
		CustomerInstallments = [];

		// Printing is enabled only for a saved record with no unsaved changes.
		PrintReceiptCommand = new AsyncCommand<string>(OnPrintReceiptCommand, CanExecutePrintReceiptCommand);
		AutoDistributeInstallmentsCommand = new DelegateCommand(OnAutoDistributeInstallmentsCommand);

		AddNewTitleResourceKey = "CaseTransaction_AddNewTitle";
		EditTitleResourceKey = "CaseTransaction_EditTitle";
		DuplicateTitleResourceKey = "CaseTransaction_DuplicateTitle";
		EditDialogOptions = new DialogOptions
		{
			Size = DialogSize.Small,
			Height = 540,
			Width = 460
		};

		CreateDialogOptions = new DialogOptions
		{
			Size = DialogSize.Small,
			Height = 540,
			Width = 460
		};

		CustomerSearchViewModel = HostManager.GetRequiredService<ICustomerSearchViewModel>();
		ShowSaveAndExitButton = true;
		ShowSaveButton = true;
		DataCache.PropertyChanged += OnDataCachePropertyChanged;
		Closed += OnViewClosed;
	}

	/// <summary>
	/// Safe to call more than once: the first call detaches the cache, close, model and row
	/// handlers and clears the customer search callback before the base dispose runs.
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

		if (Model is not null)
		{
			Model.PropertyChanged -= OnModelPropertyChanged;
		}

		CustomerSearchViewModel.AfterComplete = null;

		foreach (var item in CustomerInstallments)
		{
			item.PropertyChanged -= OnCustomerInstallmentPropertyChanged;
		}

		base.Dispose();
	}

	/// <summary>
	/// Closing the view is what disposes this view model.
	/// </summary>
	private void OnViewClosed(object sender, EventArgs e)
	{
		Dispose();
	}

	/// <summary>
	/// Responds only to "Customers" changes. When raised off the UI thread, it queues itself on the
	/// dispatcher and returns, so the customer refresh runs on the UI thread. It then reads the
	/// customer from the cache and reloads the plan totals.
	/// </summary>
	private async void OnDataCachePropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		if (isDisposed || Model is null || e.PropertyName != "Customers")
		{
			return;
		}

		var dispatcher = System.Windows.Application.Current?.Dispatcher;

		if (dispatcher is not null && !dispatcher.CheckAccess())
		{
			dispatcher.InvokeAsync(() => OnDataCachePropertyChanged(sender, e));
			return;
		}

		await SetSelectedCustomerFromModelAsync(useCache: true);

		if (isDisposed)
		{
			return;
		}

		await LoadCustomerInstallmentPlanTotalsAsync();
	}

	/// <summary>
	/// Rebuilds the installment rows from scratch. It first resets the window size, the paid flag
	/// and the rows, then stops unless this is a collection with a customer.
	/// </summary>
	public async Task LoadCustomerInstallmentsAsync()
	{
		if (isDisposed)
		{
			return;
		}

		WindowViewModel.Width = 460;
		WindowViewModel.Height = 540;
		HasPaidInstallmentSliceForCurrentTransaction = false;
		CustomerInstallments.Clear();
		OnPropertyChanged(nameof(CustomerInstallments));
		OnPropertyChanged(nameof(ShowCustomerInstallments));
		OnPropertyChanged(nameof(SelectedInstallmentsTotal));

		if (!CanPossibleCustomerInstallments)
		{
			return;
		}

		var customerId = Model.CustomerId ?? Guid.Empty;

		if (customerId == Guid.Empty)
		{
			return;
		}

		// tahsilatta doluysa listeyi bu işlem üzerinden geldiğini işaretle
		bool hasExisting = false;
		// Only a saved transaction can already have collections recorded against it.
		if (Model.Id != Guid.Empty)
		{
			var existingResult = await installmentDataService
				.GetCollectionsByCaseTransactionIdAsync(Model.Id);

			// The customer may have changed during the await. If so, these rows belong to someone
			// else and are dropped.
			if (isDisposed ||
				Model?.CustomerId != customerId)
			{
				return;
			}

			// Item1 of each row is the installment id and Item2 is the amount applied by this
			// transaction. Item2 becomes both the original and the current amount of the row.
			if (existingResult.TryGetData(out var existingRows) && existingRows is not null)
			{
				hasExisting = existingRows.Count > 0;

				var thisCaseInstallments = await installmentDataService
					.GetInstallmentsByCaseTransactionIdAsync(Model.Id);

				if (isDisposed ||
					Model?.CustomerId != customerId)
				{
					return;
				}

				thisCaseInstallments.TryGetData(out var installments);

				// Any paid or partly paid installment among those tied to this transaction locks
				// the customer.
				HasPaidInstallmentSliceForCurrentTransaction = installments?.Any(IsPaidOrPartiallyPaidInstallment) == true;

				foreach (var row in existingRows)
				{
					// Collection rows whose installment detail is missing are skipped.
					var installment = installments?.FirstOrDefault(x => x.Id == row.Item1);

					if (installment == null)
						continue;

					// IsSelected and ApplyAmount are set before AddCustomerInstallment subscribes,
					// so they don't trigger the row handler.
					AddCustomerInstallment(new CaseTransactionInstallmentItemViewModel
					{
						Id = installment.Id,
						InstallmentId = installment.Id,
						OrderNumber = installment.OrderNumber,
						DueDate = installment.DueDate,
						InstallmentAmount = installment.Amount,
						PaidAmount = installment.PaidAmount,
						DocumentNumber = installment.DocumentNumber,
						InstallmentPlanId = installment.InstallmentPlanId,
						CaseTransactionId = Model.Id,
						IsSelected = true,
						OriginalApplyAmount = row.Item2,
						ApplyAmount = row.Item2
					});
				}
			}
		}

		// When this transaction already has collections, the full installment list for the
		// customer is used instead of only the unpaid list. Either way, rows already added and
		// "Paid" or "Canceled" installments are skipped.
		if (hasExisting)
		{
			var allCollectionsResult = await installmentDataService.GetByCustomerIdAsync(customerId);

			if (isDisposed ||
				Model?.CustomerId != customerId)
			{
				return;
			}

			if (!allCollectionsResult.TryGetData(out var allCollections) || allCollections is null)
			{
				return;
			}

			foreach (var row in allCollections)
			{
				if (CustomerInstallments.Any(x => x.InstallmentId == row.Id))
					continue;

				if (row.InstallmentStatus == "Paid" || row.InstallmentStatus == "Canceled")
					continue;

				AddCustomerInstallment(new CaseTransactionInstallmentItemViewModel
				{
					Id = Guid.Empty,
					InstallmentId = row.Id,
					OrderNumber = row.OrderNumber,
					DueDate = row.DueDate,
					InstallmentAmount = row.Amount,
					PaidAmount = row.PaidAmount,
					DocumentNumber = row.DocumentNumber,
					InstallmentPlanId = row.InstallmentPlanId,
					IsSelected = false,
					ApplyAmount = 0m
				});
			}
		}
		else
		{
			var unpaidResult = await installmentDataService.GetUnpaidByCustomerIdAsync(customerId);

			if (isDisposed ||
				Model?.CustomerId != customerId)
			{
				return;
			}

			if (!unpaidResult.TryGetData(out var unpaidRows) || unpaidRows is null)
			{
				return;
			}

			foreach (var row in unpaidRows)
			{
				if (CustomerInstallments.Any(x => x.InstallmentId == row.Id))
					continue;

				if (row.InstallmentStatus == "Paid" || row.InstallmentStatus == "Canceled")
					continue;

				AddCustomerInstallment(new CaseTransactionInstallmentItemViewModel
				{
					Id = Guid.Empty,
					InstallmentId = row.Id,
					OrderNumber = row.OrderNumber,
					DueDate = row.DueDate,
					InstallmentAmount = row.Amount,
					PaidAmount = row.PaidAmount,
					DocumentNumber = row.DocumentNumber,
					InstallmentPlanId = row.InstallmentPlanId,
					IsSelected = false,
					ApplyAmount = 0m
				});
			}
		}

		OnPropertyChanged(nameof(CustomerInstallments));
		OnPropertyChanged(nameof(ShowCustomerInstallments));
		OnPropertyChanged(nameof(SelectedInstallmentsTotal));

		// The dialog widens only when there are rows to show.
		if (ShowCustomerInstallments)
			WindowViewModel.Width = 1080;
	}

	/// <summary>
	/// Null gives false. A positive PaidAmount counts on its own, whatever the status is.
	/// </summary>
	private static bool IsPaidOrPartiallyPaidInstallment(InstallmentDto installment)
	{
		return installment != null &&
			(installment.PaidAmount > 0m ||
			 string.Equals(installment.InstallmentStatus, "Paid", StringComparison.Ordinal) ||
			 string.Equals(installment.InstallmentStatus, "Pending_PartiallyPaid", StringComparison.Ordinal));
	}

	/// <summary>
	/// Starts from the customer balance, floored at 0, and subtracts what open plans still expect.
	/// Example: balance 1000, open-plan installments of 400 (100 paid) and 300 (0 paid) leave 600
	/// unpaid, so 400 is not included. With no open plans, the total stays at the balance.
	/// </summary>
	public async Task LoadCustomerInstallmentPlanTotalsAsync()
	{
		if (isDisposed)
			return;

		ActiveCustomerInstallmentPlansTotal = 0m;
		NotIncludedInInstallmentPlansTotal = Math.Max(0m, SelectedCustomer?.Balance ?? 0m);

		var customerId = Model?.CustomerId ?? Guid.Empty;

		if (customerId == Guid.Empty)
			return;

		var plansResult = await installmentPlanDataService.GetByCustomerIdAsync(customerId);

		if (isDisposed ||
			Model?.CustomerId != customerId ||
			!plansResult.TryGetData(out var plans) ||
			plans is null)
		{
			return;
		}

		var openPlanIds = plans
			.Where(x => !InstallmentPlanStatusManager.IsClosedStatus(x.InstallmentPlanStatus))
			.Select(x => x.Id)
			.ToHashSet();

		ActiveCustomerInstallmentPlansTotal = plans
			.Where(x => openPlanIds.Contains(x.Id))
			.Sum(x => x.TotalAmount);

		if (openPlanIds.Count == 0)
			return;

		var installmentsResult = await installmentDataService.GetByCustomerIdAsync(customerId);

		if (isDisposed ||
			Model?.CustomerId != customerId ||
			!installmentsResult.TryGetData(out var installments) ||
			installments is null)
		{
			return;
		}

		// Each installment's remaining amount is floored at 0, so an overpaid one does not
		// increase the deductible total.
		var installmentsTotal = installments
			.Where(x => x.InstallmentPlanId.HasValue && openPlanIds.Contains(x.InstallmentPlanId!.Value))
			.Sum(x => Math.Max(0m, x.Amount - x.PaidAmount));

		NotIncludedInInstallmentPlansTotal = Math.Max(0m, (SelectedCustomer?.Balance ?? 0m) - installmentsTotal);
	}

	/// <summary>
	/// Requires a saved record (non-empty Id) that is not dirty.
	/// </summary>
	private bool CanExecutePrintReceiptCommand(string arg)
	{
		return Model?.Id != Guid.Empty && Model.IsDirty == false;
	}

	/// <summary>
	/// Builds the receipt menu from active templates in the group whose names start with "Receipt"
	/// and end with "_" plus the culture name. It selects the first template, then the saved
	/// default if it is present. These selections come before IsInitialized is set to true here, so
	/// the setter neither saves nor prints for them.
	/// </summary>
	public override async Task InitializeAsync()
	{
		var reportTemplatesFileGroup = await FileMetadataCache.GetGroupAsync("ReportTemplates");
		reportTemplatesFileGroupId = reportTemplatesFileGroup?.Id;
		if (reportTemplatesFileGroupId != null && reportTemplatesFileGroupId != Guid.Empty)
		{
			var reportTemplates = await FileMetadataCache.GetFilesAsync((Guid)reportTemplatesFileGroupId);
			var filteredRows = reportTemplates?
				.Cast<IFileDto>()
				.Where(w => w.FileName.StartsWith("Receipt") && w.FileName.EndsWith($"_{ApplicationSettings.CultureName}") && w.FileGroupId == reportTemplatesFileGroupId && w.IsActive)
				.ToList() ?? [];

			ReportDocumentMenuItems = AppCommands.PrepareMenuItems(filteredRows);
			OnPropertyChanged(nameof(ReportDocumentMenuItems));
			SelectedReportDocument = ReportDocumentMenuItems.FirstOrDefault();

			var receiptSettingsModel = userSettingsManager.GetObject("ReceiptSettings", new ReceiptSettingsModel());
			var defaultReceiptDocumentName = receiptSettingsModel?.DefaultReceiptDocumentName;
			var defaultReceiptDocumentItem = ReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultReceiptDocumentName);
			if (defaultReceiptDocumentItem is not null)
				SelectedReportDocument = defaultReceiptDocumentItem;
		}
		if (isDisposed)
			return;

		// The search result is read through dynamic, so its Id property is bound at run time.
		CustomerSearchViewModel.AfterComplete = async customerDto =>
		{
			Model.CustomerId = ((dynamic)customerDto).Id;
			await Task.CompletedTask;
		};
		// Removing before adding keeps a single subscription if initialization runs more than
		// once.
		Model.PropertyChanged -= OnModelPropertyChanged;
		Model.PropertyChanged += OnModelPropertyChanged;
		IsInitialized = true;
		await base.InitializeAsync();
	}

	/// <summary>
	/// A customer or type change refreshes the customer and the plan totals. An Amount change
	/// refills due rows and then caps the selected ones to the new amount.
	/// </summary>
	private async void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		if (isDisposed || !IsInitialized)
		{
			return;
		}

		if (e.PropertyName == nameof(UpdateCaseTransactionInput.CustomerId) ||
			e.PropertyName == nameof(UpdateCaseTransactionInput.TransactionType))
		{
			await SetSelectedCustomerFromModelAsync();
			await LoadCustomerInstallmentPlanTotalsAsync();
		}
		else if (e.PropertyName == nameof(UpdateCaseTransactionInput.Amount))
		{
			AutoDistributeDueInstallments();
			EnsureSelectedInstallmentsTotalWithinAmount();
		}
	}

	/// <summary>
	/// Clears the customer when there is no id. With useCache, the "CustomersById" dictionary is
	/// tried first and the service is the fallback. A service result is discarded if the customer
	/// changed during the call, and a failed call leaves the customer null.
	/// </summary>
	private async Task SetSelectedCustomerFromModelAsync(bool useCache = false)
	{
		if (isDisposed)
			return;

		var customerId = Model?.CustomerId ?? Guid.Empty;

		if (customerId == Guid.Empty)
		{
			SelectedCustomer = null;
			return;
		}

		if (useCache)
		{
			var customersById = DataCache.Get<Dictionary<Guid, CustomerDto>>("CustomersById");
			if (customersById is not null && customersById.TryGetValue(customerId, out var cachedCustomer))
			{
				SelectedCustomer = cachedCustomer;
				return;
			}
		}

		var result = await customerDataService.GetDetailByIdAsync(customerId);

		if (isDisposed || Model?.CustomerId != customerId)
			return;

		SelectedCustomer = result.TryGetData(out var customer) ? customer : null;
	}

	private CustomerDto _selectedCustomer;
	public CustomerDto SelectedCustomer
	{
		get => _selectedCustomer;
		set
		{
			SetProperty(ref _selectedCustomer, value);
		}
	}

	/// <summary>
	/// Without a report name, the selected document's key is used. The template is found by that
	/// name with leading underscores trimmed, the ".repx" extension and the template group. A
	/// missing or empty template only warns.
	/// </summary>
	private async Task OnPrintReceiptCommand(string reportName)
	{
		if (Model?.Id == Guid.Empty)
		{
			OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
			return;
		}

		if (string.IsNullOrEmpty(reportName))
			reportName = SelectedReportDocument?.Key;

		if (reportTemplatesFileGroupId == null)
		{
			OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
			return;
		}

		var reportContentResult = await fileDataService.FirstOrDefaultAsync(
			f => f.FileName == reportName.TrimStart('_') &&
				 f.FileExtension == ".repx" &&
				 f.FileGroupId == reportTemplatesFileGroupId);

		reportContentResult.TryGetData(out var reportContent);

		if (reportContent == null || reportContent.FileContent == null || reportContent.FileContent.Length == 0)
		{
			OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
			return;
		}

		var receiptSettingsModel = userSettingsManager.GetObject("ReceiptSettings", new ReceiptSettingsModel());

		// Swaps each object data source bound to the CaseTransactionInfo type for the receipt data
		// of this transaction, built with the first adjustment row if there is one.
		async Task OnPrintRequestAsync(IEnumerable<DevExpress.DataAccess.ObjectBinding.ObjectDataSource> odses)
		{
			var adjResult = await adjustmentDataService.GetAllAsync();
			adjResult.TryGetData(out var adjRows);

			var adjustment = adjRows?.FirstOrDefault();

			var receiptInfos = await ReportDataUtils.CreateReceiptsInfo(ApplicationSettings, CurrentUser, Model.Id, adjustment);

			foreach (var item in odses)
			{
				if (item.DataSource is Type type && type == typeof(CaseTransactionInfo))
				{
					item.Constructor = null;
					item.DataSource = receiptInfos;
				}
			}
			await Task.CompletedTask;
		}

		// Preview or direct print depends on the selected menu item's CommandParameter. The
		// printer name and copy count come from the saved receipt settings.
		await AppCommands.PrintReport(
			reportContent.FileContent,
			OnPrintRequestAsync,
			selectedReportDocument.CommandParameter.Equals("Preview"),
			receiptSettingsModel.DefaultReceiptPrinterName,
			receiptSettingsModel.NumberOfReceiptCopiesToPrint);
	}

	/// <summary>
	/// Stores Amount on the side that matches the type: Debt for "Collection", and Receivable for
	/// "Payment" and "Expense". Other types are left as they are here, and OnSave handles
	/// transfers.
	/// </summary>
	protected override async Task OnBeforeUpdate(UpdateCaseTransactionInput model)
	{
		if (model.TransactionType == "Payment")
		{
			model.Debt = 0m;
			model.Receivable = model.Amount;
		}
		else if (model.TransactionType == "Collection")
		{
			model.Debt = model.Amount;
			model.Receivable = 0m;
		}
		else if (model.TransactionType == "Expense")
		{
			model.Debt = 0m;
			model.Receivable = model.Amount;
		}

		if (HasPaidInstallmentSliceForCurrentTransaction &&
			model.CustomerId != originalCustomerId)
		{
			throw new InvalidOperationException(
				L["CaseTransaction_CustomerCannotChangeAfterInstallmentPayment"]);
		}

		// Collections recorded under the original customer are deleted before validation, so
		// OnSave can record the current selection afresh.
		if (CanPossibleCustomerInstallments)
		{
			if (originalCustomerId != Guid.Empty)
			{
				var deleteResult = await installmentDataService
					.DeleteCollectionsByCaseTransactionAsync(Model.Id, originalCustomerId);

				if (!deleteResult.TryEnsureSuccess(out _))
					throw new InvalidOperationException(L["OperationFailed"]);
			}

			var selectedCollections = GetSelectedInstallmentCollections();
			ValidateSelectedInstallmentCollections(selectedCollections);
		}

		await base.OnBeforeUpdate(model);
	}

	/// <summary>
	/// The other half of a transfer pair. It is loaded in OnAfterSetModelInternal, and OnSave
	/// refuses to save a transfer while it is null.
	/// </summary>
	private CaseTransactionDto secondRecord;

	/// <summary>
	/// originalCustomerId is captured from the incoming model first. Amount is then derived, and
	/// only after that are the customer, the totals and the installment rows loaded.
	/// </summary>
	public override async Task OnAfterSetModel(UpdateCaseTransactionInput model)
	{
		originalCustomerId = model.CustomerId ?? Guid.Empty;
		await OnAfterSetModelInternal(model);

		await SetSelectedCustomerFromModelAsync();
		await LoadCustomerInstallmentPlanTotalsAsync();
		await LoadCustomerInstallmentsAsync();
		await base.OnAfterSetModel(model);
	}

	/// <summary>
	/// Reverses OnBeforeUpdate by rebuilding Amount from Debt or Receivable. For a transfer, Debt
	/// wins when both are positive.
	/// </summary>
	private async Task OnAfterSetModelInternal(UpdateCaseTransactionInput model)
	{
		if (model.TransactionType == "Payment")
		{
			Model.Amount = model.Receivable;
		}
		else if (model.TransactionType == "Collection")
		{
			Model.Amount = model.Debt;
		}
		else if (model.TransactionType == "Expense")
		{
			Model.Amount = model.Receivable;
		}
		else if (model.TransactionType == "Transfer")
		{
			if (model.Receivable > 0)
			{
				Model.Amount = model.Receivable;
			}

			if (model.Debt > 0)
			{
				Model.Amount = model.Debt;
			}

			// The record that carries TransferId is the input side, so its own case goes to Input
			// and the partner's case goes to Output. Otherwise the partner is looked up as the
			// record whose TransferId points here, and the roles are swapped.
			if (model.TransferId != null && model.TransferId != Guid.Empty)
			{
				var transferResult = await appService.GetByIdAsync((Guid)Model.TransferId);
				if (transferResult.TryEnsureSuccess(out secondRecord))
				{
					if (this.secondRecord != null)
					{
						Model.InputCaseDefinitionId = model.CaseDefinitionId;
						Model.OutputCaseDefinitionId = secondRecord.CaseDefinitionId;
					}
				}
			}
			else if (model.Id != Guid.Empty)
			{
				var listResult = await appService.GetListAsync(w => w.TransferId == model.Id);
				if (listResult.TryEnsureSuccess(out var rows))
				{
					secondRecord = rows?.FirstOrDefault();
					if (secondRecord != null)
					{
						Model.InputCaseDefinitionId = secondRecord.CaseDefinitionId;
						Model.OutputCaseDefinitionId = model.CaseDefinitionId;
					}
				}
			}
		}
	}

	/// <summary>
	/// For a transfer, the partner record is updated first. If that update fails, this record is
	/// not saved.
	/// </summary>
	public override async Task OnSave(string parameter)
	{
		if (Model.TransactionType == "Transfer")
		{
			if (secondRecord == null)
			{
				OnNotify(L["CaseTransaction_TransferConversionCannotBeAppliedAfterTransactionTypeChanged"], MessageTypes.Warning);
				return;
			}

			// The partner has no TransferId, so it becomes the output side (Receivable). This
			// record becomes the input side (Debt) and points to the partner. In both branches,
			// the record holding TransferId holds the Debt.
			if (secondRecord.TransferId == null || secondRecord.TransferId == Guid.Empty)
			{
				var model = Model.To(new UpdateCaseTransactionInput());
				model.Id = secondRecord.Id;
				model.CaseDefinitionId = Model.OutputCaseDefinitionId;
				model.Debt = 0m;
				model.Receivable = Model.Amount;
				model.TransferId = null;

				var updateResult = await appService.UpdateAsync(model.Id, model, true);
				if (!updateResult.TryEnsureSuccess(out _))
				{
					return;
				}

				Model.CaseDefinitionId = Model.InputCaseDefinitionId;
				Model.Debt = Model.Amount;
				Model.Receivable = 0m;
				Model.TransferId = secondRecord.Id;
			}
			else
			{
				var model = Model.To(new UpdateCaseTransactionInput());
				model.Id = secondRecord.Id;
				model.CaseDefinitionId = Model.InputCaseDefinitionId;
				model.Debt = Model.Amount;
				model.Receivable = 0m;
				model.TransferId = secondRecord.TransferId;

				var updateResult = await appService.UpdateAsync(model.Id, model, true);
				if (!updateResult.TryEnsureSuccess(out _))
				{
					return;
				}

				Model.CaseDefinitionId = Model.OutputCaseDefinitionId;
				Model.Debt = 0m;
				Model.Receivable = Model.Amount;
				Model.TransferId = null;
			}
		}

		// Selected rows are captured before the base save runs.
		var selected = ShowCustomerInstallments
			? GetSelectedInstallmentCollections()
			: [];

		await base.OnSave(parameter);

		// Collections are recorded only after the transaction has been saved. A failure throws,
		// and the rows are then reloaded from what was stored.
		if (Model.TransactionType == "Collection" && Model.Id != Guid.Empty)
		{
			if (selected.Count > 0)
			{
				ValidateSelectedInstallmentCollections(selected);

				var installmentsCollectedResult = await installmentDataService.RecordCollectionByCaseTransactionAsync((Guid)Model.Id, ToCollections(selected));

				if (!installmentsCollectedResult.TryEnsureSuccess(out _))
					throw new InvalidOperationException(L["OperationFailed"]);
			}

			await LoadCustomerInstallmentsAsync();
		}
	}
}
