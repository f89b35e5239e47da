/*
 * Backs the dialog that adds or edits an installment plan. The constructor sets dialog sizes and
 * titles, wires customer search, and creates the commands. OnCreatePlanCommand keeps the slices
 * for which IsInstallmentPaymentLocked is true and generates the missing ones, with amounts, a
 * remainder and due dates. It then replaces Installments and re-subscribes to slice changes, and
 * OnInstallmentPropertyChanged uses those changes to keep status flags, document numbers, totals
 * and redistribution in step. Status changes refuse Draft while paid slices exist, and the
 * validation methods throw InvalidOperationException with localized messages.
 */
using DevExpress.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using BindableBase = Obmerio.Core.ViewModels.BindableBase;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;

public partial class AddOrEditInstallmentPlanViewModel : AddOrEditViewModel<
    Guid,
    CreateInstallmentPlanInput,
    UpdateInstallmentPlanInput,
    InstallmentPlanDto,
    IInstallmentPlanAppService>
{
    public AddOrEditInstallmentPlanViewModel(IInstallmentPlanAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "InstallmentPlan_AddNewTitle";
        EditTitleResourceKey = "InstallmentPlan_EditTitle";
        DuplicateTitleResourceKey = "InstallmentPlan_DuplicateTitle";
        EditDialogOptions = new DialogOptions() { Size = DialogSize.Large, Height = 700, Width = 1100 };
        CreateDialogOptions = new DialogOptions() { Size = DialogSize.Large, Height = 700, Width = 1100 };
        ShowSaveAndExitButton = true;
        ShowSaveButton = true;
        
        // AfterComplete takes the chosen customer as dynamic and reads InternalId and Id from it
        // at runtime. An object without those members throws a binder exception here, not a
        // compile error.
        CustomerSearchViewModel = HostManager.GetRequiredService<ICustomerSearchViewModel>();
        CustomerSearchViewModel.AfterComplete = async (dynamic customerDto) => 
        {
            customerInternalId = customerDto.InternalId;
            Model.CustomerId = customerDto.Id;
            await Task.CompletedTask;
        };
        
        // The CanExecute predicates are read again only when RaiseCanExecuteChanged is called, for
        // example from HookInstallmentChangeHandlers and RaiseInstallmentPlanStatusStateChanged.
        PrintPlanCommand = new AsyncCommand<string>(PrintPlanAsync, CanPrintPlanCommand);
        PrintPromissoryNoteCommand = new AsyncCommand<string>(PrintPromissoryNote, CanPrintPromissoryNoteCommand);
        EditPromissoryNoteParametersCommand = new AsyncCommand(OnEditPromissoryNoteParametersCommand, CanEditPromissoryNoteParametersCommand);
        CreatePlanCommand = new AsyncCommand(OnCreatePlanCommand, CanCreatePlanCommand);
        ChangeInstallmentPlanStatusCommand = new AsyncCommand<string>(OnChangeInstallmentPlanStatusCommand, CanChangeInstallmentPlanStatusCommand);
    }

    private bool CanEditPromissoryNoteParametersCommand()
    {
        // A Model whose Id is Guid.Empty disables the command, and the handler below repeats this
        // test with a warning.
        return Model != null && Model.Id != Guid.Empty;
    }

    private async Task OnEditPromissoryNoteParametersCommand()
    {
        if(Model == null || Model.Id == Guid.Empty)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }
        // FindByPlanId returns Guid.Empty when no parameter record is found, which selects create
        // instead of edit.
        var existingId = await FindByPlanId(Model.Id);

        if (existingId == Guid.Empty)
        {
            // OnSetPromissoryNoteParameters is passed as the callback that fills the new record's
            // values from settings.
            await AppCommands.ShowCreateView("AddInstallmentPromissoryNoteParameters", null, null, OnSetPromissoryNoteParameters);
        }
        else
        {
            await AppCommands.ShowEditView("EditInstallmentPromissoryNoteParameters", existingId, 
                async () => await Task.CompletedTask);
        }
    }

    private string ResolveDefaultValue(string propertyName)
    {
        // A null ApplicationSettings or a null setting value both give an empty string, so the
        // defaults below are never null.
        return ApplicationSettings?.GetPropertyValue<string>(propertyName) ?? string.Empty;
    }

    private Task<ExpandoObject> OnSetPromissoryNoteParameters(ExpandoObject model, CrudViewMode crudViewMode)
    {
        // The incoming model and crudViewMode are ignored, and a fresh object is built on each
        // call.
        dynamic inputDynamicObject = new ExpandoObject();
        dynamic result = inputDynamicObject;; 
        // InstallmentPlanId falls back to Guid.Empty when Model is null.
        result.InstallmentPlanId = Model?.Id ?? Guid.Empty;
        result.SelectedPrintMethod = ResolveDefaultValue("Installment_DefaultPromissoryNotePrintMethod");
        result.SelectedAmountAgreementType = ResolveDefaultValue("Installment_DefaultPromissoryNoteAmountAgreementType");
        result.SelectedPromissoryNoteSuffix = ResolveDefaultValue("Installment_DefaultPromissoryNoteSuffix");
        result.SelectedAcceptanceSuffix = ResolveDefaultValue("Installment_DefaultAcceptanceSuffix");
        result.SelectedCentsPayableSuffix = ResolveDefaultValue("Installment_DefaultCentsPayableSuffix");
        result.SelectedOrderOfPaymentSuffix = ResolveDefaultValue("Installment_DefaultOrderOfPaymentSuffix");
        result.CreditorName = ResolveDefaultValue("Installment_DefaultPromissoryNoteCreditorName");
        result.IssueDate = Model.TransactionDate;
        result.IssuePlace = ResolveDefaultValue("Installment_DefaultPromissoryNoteIssuePlace");
        result.CourtPlace = ResolveDefaultValue("Installment_DefaultPromissoryNoteCourtPlace");
        return Task.FromResult((ExpandoObject)result);
    }

    public async Task<Guid> FindByPlanId(Guid planId)
    {
        var result = await EfInstallmentPromissoryNoteParametersRepository.GetByPlanIdAsync(planId);

        // A plan has at most one parameter record.
        return result.TryGetData(out var parameters) && parameters is not null ? parameters.Id : Guid.Empty;
    }

    private bool CanChangeInstallmentPlanStatusCommand(string status)
    {
        // Every non-blank status is allowed except Draft while paid slices exist. The test ignores
        // case, so "draft" is blocked as well.
        if (Model == null || string.IsNullOrWhiteSpace(status))
            return false;

        return !string.Equals(status, "Draft", StringComparison.OrdinalIgnoreCase) || !HasPaidInstallmentSlices;
    }

    private Task OnChangeInstallmentPlanStatusCommand(string status)
    {
        if (Model == null || string.IsNullOrWhiteSpace(status))
            return Task.CompletedTask;

        // This repeats the CanExecute rule, so a direct call warns instead of switching the
        // status.
        if (string.Equals(status, "Draft", StringComparison.OrdinalIgnoreCase) && HasPaidInstallmentSlices)
        {
            OnNotify(L["InstallmentPlanStatusDraftNotAllowedWhenPaidInstallmentExists"], MessageTypes.Warning);
            return Task.CompletedTask;
        }

        // The value is assigned only when it differs ignoring case, so "active" over "Active"
        // keeps the stored casing.
        if (!string.Equals(Model.InstallmentPlanStatus, status, StringComparison.OrdinalIgnoreCase))
        {
            Model.InstallmentPlanStatus = status;
        }

        // Totals and dependent flags are refreshed even when the status was already equal.
        NormalizeTotalAmountForInstallmentPlanStatus();
        RaiseInstallmentPlanStatusStateChanged();
        return Task.CompletedTask;
    }

    private bool CanCreatePlanCommand()
    {
        // The command is enabled with TotalAmount 0 if InstallmentAmount is positive, but the
        // handler still warns and stops when TotalAmount is not above zero.
        if (Model != null 
            && Model.CustomerId != Guid.Empty
            && (Model.InstallmentCount > 0 || Model.InstallmentAmount > 0)
            && Model.FirstInstallmentDate != default
            && (Model.TotalAmount > 0 || Model.InstallmentAmount > 0))
            return true;
        return false;
    }
    private Task OnCreatePlanCommand()
    {
        if (Model == null)
            return Task.CompletedTask;

        // The plan document number is rebuilt before any of the checks below can return early.
        RebuildPlanDocumentNumberIfNeeded();

        if (Model.CustomerId == Guid.Empty)
        {
            OnNotify(L["FieldCantBeNullOrEmpty"], MessageTypes.Warning);
            return Task.CompletedTask;
        }

        var totalAmount = Model.TotalAmount;
        if (totalAmount <= decimal.Zero)
        {
            OnNotify(string.Format(L["FieldCantBeNullOrEmpty"], L["TotalAmount"]), MessageTypes.Warning);
            return Task.CompletedTask;
        }

        var count = Model.InstallmentCount;
        // With no count set, it is derived from the amounts. For example, total 1000 and
        // installment amount 300 give Ceiling(3.33) = 4. If both are zero, the handler returns
        // without a message.
        if (count <= 0)
        {
            if (Model.InstallmentAmount > decimal.Zero)
            {
                count = (int)System.Math.Ceiling(totalAmount / Model.InstallmentAmount);
            }
            if (count <= 0)
            {
                return Task.CompletedTask;
            }
        }

        // Locked slices are kept unchanged and sorted by order number, then due date. Every other
        // slice is discarded and regenerated.
        var preservedInstallments = Installments
            .Where(IsInstallmentPaymentLocked)
            .OrderBy(x => x.OrderNumber)
            .ThenBy(x => x.DueDate)
            .ToList();

        var preservedTotal = preservedInstallments.Sum(x => x.Amount);
        // generationTotal is what the new slices must cover. For example, total 1000 minus 400
        // already locked leaves 600, and a negative value warns and stops.
        var generationTotal = totalAmount - preservedTotal;
        if (generationTotal < decimal.Zero)
        {
            OnNotify(L["InvalidAmount"], MessageTypes.Warning);
            return Task.CompletedTask;
        }

        var missingSliceCount = count - preservedInstallments.Count;
        // When the locked slices already meet or exceed the count, the list shrinks to them alone
        // and no slices are generated.
        if (missingSliceCount <= 0)
        {
            Installments = new ObservableCollection<CreateInstallmentInput>(preservedInstallments);
            OnPropertyChanged(nameof(Installments));
            HookInstallmentChangeHandlers();
            return Task.CompletedTask;
        }

        var installmentAmount = Model.InstallmentAmount;
        if (installmentAmount <= decimal.Zero)
        {
            // Without a fixed installment amount, the remaining total is split evenly to cents.
            // For example, 1000 / 3 gives 333.33.
            installmentAmount = Math.Round(generationTotal / missingSliceCount, 2, MidpointRounding.AwayFromZero);
        }
        // The remainder can be negative. For example, a fixed 300 over four slices on 600 gives
        // 600 - 1200 = -600.
        decimal totalRemainder = generationTotal - (installmentAmount * missingSliceCount);
        decimal remainderPool = 0m;
        
        // With a MinimumSliceRemainder, each slice is trimmed down to a multiple of it and the
        // trimmed parts are pooled. For example, 333.33 with 5 gives 3.33 trimmed, slices of 330
        // and a pool of 9.99. The remainder becomes 0.01 + 9.99 = 10.00, so 3 × 330 + 10 = 1000.
        if (Model.MinimumSliceRemainder > decimal.Zero)
        {
            var moduloValue = installmentAmount % Model.MinimumSliceRemainder;
            if (moduloValue > decimal.Zero && moduloValue < Model.MinimumSliceRemainder)
            {
                installmentAmount -= moduloValue;
                remainderPool = moduloValue * missingSliceCount;
            }

        }
        totalRemainder += remainderPool;
        Model.TotalRemainder = totalRemainder;
        // The fallback to true applies only when ApplicationSettings is null.
        var applyRemainderToFirstByDefault = ApplicationSettings?.GetPropertyValue<bool>("Installment_ApplyRemainderToFirstByDefault") ?? true;
        // The remainder goes on the first slice when RemainderCollectionMonth is
        // "FirstInstallment", or when it is blank and the setting allows it.
        var applyRemainderToFirstInstallment = string.Equals(Model.RemainderCollectionMonth, "FirstInstallment", StringComparison.OrdinalIgnoreCase)
                                        || (string.IsNullOrWhiteSpace(Model.RemainderCollectionMonth) && applyRemainderToFirstByDefault);
        // The remainder is added to a slice only when its absolute value reaches MinimumRemainder.
        // Model.TotalRemainder is still set either way, and a MinimumRemainder of 0 always applies
        // it.
        var applyRemainderToLastInstallment = Math.Abs(totalRemainder) >= Model.MinimumRemainder;
        var installmentInterval = BuildInstallmentInterval(Model);

        var generatedInstallments = new List<CreateInstallmentInput>(missingSliceCount);

        var preservedOrderNumbers = preservedInstallments
            .Select(x => x.OrderNumber)
            .ToHashSet();

        // Order numbers start at 1 and skip numbers held by locked slices. For example, with 1 and
        // 3 locked, two new slices get 2 and 4.
        var installmentOrderStart = 1;

        while (generatedInstallments.Count < missingSliceCount)
        {
            if (preservedOrderNumbers.Contains(installmentOrderStart))
            {
                installmentOrderStart++;
                continue;
            }

            var currentInstallmentAmount = installmentAmount;

            // When the remainder goes first, it is added to the first generated slice. Otherwise
            // it is added to the last generated slice.
            if (applyRemainderToLastInstallment && applyRemainderToFirstInstallment)
            {
                if (generatedInstallments.Count == 0)
                {
                    currentInstallmentAmount += totalRemainder;
                }
            }
            else if (applyRemainderToLastInstallment && generatedInstallments.Count == missingSliceCount - 1)
            {
                currentInstallmentAmount += totalRemainder;
            }
            // The due date is offset from FirstInstallmentDate by (order - 1) intervals. For
            // example, a one-month interval gives slice 4 three months later.
            var input = new CreateInstallmentInput
            {
                CustomerId = Model.CustomerId,
                OrderNumber = installmentOrderStart,
                DueDate = Model.FirstInstallmentDate.AddMonths(installmentInterval.MonthCount * (installmentOrderStart - 1)).AddDays(installmentInterval.DayCount * (installmentOrderStart - 1)),
                Amount = currentInstallmentAmount,
                PaidAmount = decimal.Zero,
                InstallmentStatus = "Pending_NotDue",
                DocumentNumber = BuildInstallmentDocumentNumber(BuildInstallmentSliceDocumentNumberTemplate(), installmentOrderStart),
                Notes = null
            };

            generatedInstallments.Add(input);
            installmentOrderStart++;
        }

        // The merged list is a new collection, so the change notification and re-hooking below are
        // needed for the view and for the change tracking.
        Installments = new ObservableCollection<CreateInstallmentInput>(
            preservedInstallments
                .Concat(generatedInstallments)
                .OrderBy(x => x.OrderNumber)
                .ThenBy(x => x.DueDate));
        OnPropertyChanged(nameof(Installments));
        HookInstallmentChangeHandlers();
        return Task.CompletedTask;
    }

    public decimal InstallmentListTotal
    {
        get => installmentListTotal;
        set => SetProperty(ref installmentListTotal, value);
    }

    public string InstallmentListTotalWarning => L["InstallmentListTotalWarning"];

    /// <summary>
    /// This flag and InstallmentListTotalDifference go through SetProperty, so the bound warning
    /// updates when they change.
    /// </summary>
    public bool IsInstallmentListTotalDoesNotMatchTotalAmount
    {
        get => isInstallmentListTotalDoesNotMatchTotalAmount;
        set => SetProperty(ref isInstallmentListTotalDoesNotMatchTotalAmount, value);
    }

    public decimal InstallmentListTotalDifference
    {
        get => installmentListTotalDifference;
        set => SetProperty(ref installmentListTotalDifference, value);
    }

    private void HookInstallmentChangeHandlers()
    {
        foreach (var item in Installments)
        {
            // Unsubscribing first stops kept slice instances from being subscribed twice. Removing
            // a handler that was never added has no effect.
            item.PropertyChanged -= OnInstallmentPropertyChanged;
        }

        foreach (var item in Installments)
        {
            item.PropertyChanged += OnInstallmentPropertyChanged;
        }
        RefreshInstallmentDocumentNumbers();
        RaiseInstallmentPlanStatusStateChanged();
        PrintPromissoryNoteCommand.RaiseCanExecuteChanged();
    }

    private void RaiseInstallmentPlanStatusStateChanged()
    {
        // These properties are computed, so they must be raised by name whenever slices or the
        // status change.
        OnPropertyChanged(nameof(HasPaidInstallmentSlices));
        OnPropertyChanged(nameof(HasCollectedInstallmentSlices));
        OnPropertyChanged(nameof(IsCustomerSelectionEnabled));
        OnPropertyChanged(nameof(IsFirstInstallmentDateReadOnly));
        OnPropertyChanged(nameof(IsInstallmentPlanStatusDraft));
        OnPropertyChanged(nameof(IsInstallmentPlanStatusActive));
        OnPropertyChanged(nameof(IsInstallmentPlanStatusClosed));
        OnPropertyChanged(nameof(IsInstallmentPlanStatusCanceled));
        ChangeInstallmentPlanStatusCommand.RaiseCanExecuteChanged();
    }

    private void ValidateInstallmentAmounts()
    {
        // The first slice with an amount of zero or less throws. A null list passes.
        var invalidInstallment = Installments?.FirstOrDefault(x => x != null && x.Amount <= 0m);
        if (invalidInstallment != null)
        {
            throw new InvalidOperationException(L["InstallmentSliceAmountMustBeGreaterThanZero"]);
        }
    }

    private void ValidateInstallmentDueDates()
    {
        // The check is skipped when no first installment date is set. Otherwise any slice due
        // before that date throws.
        if (Model == null || Model.FirstInstallmentDate == default)
            return;

        var minDueDate = Model.FirstInstallmentDate;
        var invalidInstallment = Installments?.FirstOrDefault(x => x != null && x.DueDate < minDueDate);
        if (invalidInstallment != null)
        {
            throw new InvalidOperationException(L["InstallmentSliceDueDateCannotBeBeforePlanStartDate"]);
        }
    }

    private void ValidateInstallmentPlanStatus()
    {
        // The Draft check throws before ApplyCanceledStatusToInstallmentSlices and the total
        // normalization change anything.
        if (string.Equals(Model?.InstallmentPlanStatus, "Draft", StringComparison.OrdinalIgnoreCase) && HasPaidInstallmentSlices)
        {
            throw new InvalidOperationException(L["InstallmentPlanStatusDraftNotAllowedWhenPaidInstallmentExists"]);
        }

        ApplyCanceledStatusToInstallmentSlices();
        NormalizeTotalAmountForInstallmentPlanStatus();
    }

    private void OnInstallmentPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // PaidAmount and InstallmentStatus changes affect the status-derived flags, and
        // OrderNumber changes affect the slice document numbers.
        if (e.PropertyName == nameof(CreateInstallmentInput.PaidAmount)
            || e.PropertyName == nameof(CreateInstallmentInput.InstallmentStatus))
        {
            RaiseInstallmentPlanStatusStateChanged();
        }

        if (e.PropertyName == nameof(CreateInstallmentInput.OrderNumber))
        {
            RefreshInstallmentDocumentNumbers();
        }

        // The total message is updated for every property change, including changes made during
        // redistribution.
        UpdateTotalMessage();

        // _isRedistributing stops the Amount edits made by redistribution from starting another
        // redistribution.
        if (_isRedistributing)
            return;

        if (e.PropertyName != nameof(CreateInstallmentInput.Amount))
            return;

        if (sender is not CreateInstallmentInput inputInstallment)
            return;

        // Only an Amount change on an unlocked slice pushes its difference to later slices.
        if (IsInstallmentPaymentLocked(inputInstallment))
            return;

        RedistributeDifferenceToLaterInstallments(inputInstallment);
    }
}
