/*
 * Keeps the installment list total in step with the plan's total amount, spreads a difference over
 * the later unlocked installments, and runs validation and document-number rebuilding before
 * create and update. Model property changes clear conflicting fields, reload customer-dependent
 * data and refresh installment document numbers, and each change ends by recomputing the total
 * message. After saving or updating, the plan id is resolved and passed to a post-persist step.
 * Loading an update model copies it into Model, loads internal ids, refreshes the print commands
 * and then loads installments from the database.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Obmerio.Abstractions;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Wpf.Validators;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using AppCommands = Obmerio.Wpf.Helpers.AppCommands;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels
{
    public partial class AddOrEditInstallmentPlanViewModel : AddOrEditViewModel<Guid, CreateInstallmentPlanInput, UpdateInstallmentPlanInput, InstallmentPlanDto, IInstallmentPlanAppService>
    {
        /// <summary>
        /// When the status calls for aligning to the paid amount, the list total is the paid slices
        /// total; otherwise it is the sum of all installment amounts. The difference is list total
        /// minus plan total, so 900 against 1000 gives -100 and raises the mismatch flag.
        /// </summary>
        private void UpdateTotalMessage()
        {
            InstallmentListTotal = InstallmentPlanStatusManager.ShouldAlignTotalAmountToPaidAmount(Model?.InstallmentPlanStatus)
                ? GetPaidInstallmentSlicesTotal()
                : Installments.Sum(x => x.Amount);
            IsInstallmentListTotalDoesNotMatchTotalAmount = InstallmentListTotal != Model.TotalAmount;
            InstallmentListTotalDifference = InstallmentListTotal - Model.TotalAmount;
            OnPropertyChanged(nameof(InstallmentListTotalWarning));
        }

        /// <summary>
        /// Any property whose name does not contain "InstallmentListTotal" recomputes the totals
        /// first. The three total properties and the warning all contain that text, so setting them
        /// inside UpdateTotalMessage does not re-enter it.
        /// </summary>
        protected override bool OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (!propertyName.Contains(nameof(InstallmentListTotal)))
                UpdateTotalMessage();
            return base.OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Exits without changes when the changed item is not in the list, when no unlocked item
        /// follows it, when the plan total is not positive or when the totals already match.
        /// Example: total 1000, list 990, three later items: difference 10, average 3.33, rest
        /// 0.01, so the last item gets 3.34.
        /// </summary>
        private void RedistributeDifferenceToLaterInstallments(CreateInstallmentInput changed)
        {
            // Collection'ın sıra güvenli bir kopyası — indeksi ve geçiş filtresi buradan gelir
            var items = Installments.OrderBy(x => x.OrderNumber).ToList();
            if (items.Count == 0)
                return;

            // The match is by reference, so an equal but distinct object counts as absent.
            int changedIndex = items.FindIndex(x => ReferenceEquals(x, changed));
            if (changedIndex < 0)
                return;

            // Sadece değişenden SONRAKİ, Locked OLMAYAN taksitler dikkate alınır
            var otherItems = items
                .Skip(changedIndex + 1)
                .Where(x => !IsInstallmentPaymentLocked(x))
                .ToList();

            if (otherItems.Count == 0)
                return;

            decimal totalTarget = Model?.TotalAmount ?? 0;
            if (totalTarget <= 0)
                return;

            // ToList sonrasında gerçek anlık toplamı al
            decimal currentInstallmentsTotal = items.Sum(x => x.Amount);
            decimal difference = totalTarget - currentInstallmentsTotal;

            if (difference == 0)
                return;

            // The flag stays raised only while amounts are written, and the finally clears it even
            // if a write throws.
            _isRedistributing = true;
            try
            {
                decimal averageAmount = Math.Round(difference / otherItems.Count, 2, MidpointRounding.AwayFromZero);
                decimal rest = difference - (averageAmount * otherItems.Count);

                for (int i = 0; i < otherItems.Count; i++)
                {
                    decimal addition = averageAmount;
                    if (i == otherItems.Count - 1)
                        addition += rest;

                    otherItems[i].Amount += addition;
                }

                // Because the rounding rest goes to the last item, this normally comes out as
                // zero.
                Model.TotalRemainder = totalTarget - items.Sum(x => x.Amount);
            }
            finally
            {
                _isRedistributing = false;
            }
        }

        /// <summary>
        /// The checks and the document-number rebuild run before the base save step.
        /// </summary>
        protected override async Task OnBeforeSave(CreateInstallmentPlanInput model)
        {
            ValidateInstallmentAmounts();
            ValidateInstallmentDueDates();
            ValidateInstallmentPlanStatus();
            RebuildPlanDocumentNumberIfNeeded();
            await base.OnBeforeSave(model);
        }

        protected override async Task OnBeforeUpdate(UpdateInstallmentPlanInput model)
        {
            ValidateInstallmentAmounts();
            ValidateInstallmentDueDates();
            ValidateInstallmentPlanStatus();
            RebuildPlanDocumentNumberIfNeeded();

            // OrderNumber, DocumentNumber vb. işlenmiş değerler update model'e kopyalanır
            Model.ToModel(model);

            await base.OnBeforeUpdate(model);
        }

        /// <summary>
        /// A blank template yields an empty string. Customer and plan placeholders take decimal or
        /// ":hex" uppercase forms, and source placeholders are removed. Example:
        /// "P{PlanId:hex}-{OrderNumber:000}" with plan id 255 and order 7 gives "PFF-007".
        /// </summary>
        private string BuildInstallmentDocumentNumber(string template, int orderNumber)
        {
            if (string.IsNullOrWhiteSpace(template))
                return string.Empty;

            return template
                .Replace("{CustomerInternalId:hex}", customerInternalId.ToString("X"), StringComparison.Ordinal)
                .Replace("{CustomerInternalId}", customerInternalId.ToString(), StringComparison.Ordinal)
                .Replace("{CustomerId}", customerInternalId.ToString(), StringComparison.Ordinal)
                .Replace("{CustomerId:hex}", customerInternalId.ToString("X"), StringComparison.Ordinal)
                .Replace("{PlanInternalId:hex}", planInternalId.ToString("X"), StringComparison.Ordinal)
                .Replace("{PlanInternalId}", planInternalId.ToString(), StringComparison.Ordinal)
                .Replace("{PlanId}", planInternalId.ToString(), StringComparison.Ordinal)
                .Replace("{PlanId:hex}", planInternalId.ToString("X"), StringComparison.Ordinal)
                .Replace("{SourceInternalId}", string.Empty, StringComparison.Ordinal)
                .Replace("{SourceId}", string.Empty, StringComparison.Ordinal)
                .Replace("{SourceId:hex}", string.Empty, StringComparison.Ordinal)
                .Replace("{OrderNumber}", orderNumber.ToString(), StringComparison.Ordinal)
                .Replace("{OrderNumber:00}", orderNumber.ToString("D2"), StringComparison.Ordinal)
                .Replace("{OrderNumber:000}", orderNumber.ToString("D3"), StringComparison.Ordinal);
        }

        /// <summary>
        /// Plan printing needs a plan that already has an id.
        /// </summary>
        private bool CanPrintPlanCommand(string reportName)
        {
            return Model != null && Model.Id != Guid.Empty;
        }

        /// <summary>
        /// Promissory notes also need at least one installment.
        /// </summary>
        private bool CanPrintPromissoryNoteCommand(string reportName)
        {
            return Model != null && Model.Id != Guid.Empty && Installments.Count > 0;
        }

        /// <summary>
        /// A new validator instance is created on each access.
        /// </summary>
        private InstallmentPlanValidator InstallmentPlanValidator => new InstallmentPlanValidator();

        /// <summary>
        /// An explicit value wins, then the named application setting, then the fallback when the
        /// setting lookup gives null.
        /// </summary>
        private string ResolvePromissoryNoteParameter(string value, string propertyName, string fallbackValue)
        {
            if (!string.IsNullOrWhiteSpace(value))
                return value;

            return ApplicationSettings?.GetPropertyValue<string>(propertyName) ?? fallbackValue;
        }

        /// <summary>
        /// Returns the first cached code, or null when the entry is not a list of code/display
        /// pairs or the list is empty.
        /// </summary>
        private string GetDefaultPromissoryNoteCachedCode(string key)
        {
            if (VariablesCache[key] is not IEnumerable<CodeDisplayName<string>> values)
                return null;

            return values.FirstOrDefault()?.Code;
        }

        /// <summary>
        /// Model is filled before the ids load and before commands re-query it. Installments load
        /// only for a plan with a non-empty id.
        /// </summary>
        public override async Task OnAfterSetUpdateModel(UpdateInstallmentPlanInput model)
        {
            await base.OnAfterSetUpdateModel(model);
            model.ToModel(Model);
            await LoadDocumentNumberInternalIdsAsync(Model?.Id);

            OnPropertyChanged(nameof(Model));
            PrintPlanCommand.RaiseCanExecuteChanged();
            PrintPromissoryNoteCommand.RaiseCanExecuteChanged();

            EditPromissoryNoteParametersCommand.RaiseCanExecuteChanged();
            await RefreshPromissoryNoteParametersSummaryAsync(Model?.Id ?? Guid.Empty);

            if (Model != null && Model.Id != Guid.Empty)
                await LoadInstallmentsFromDbAsync(Model.Id);
        }

        /// <summary>
        /// The comparison ignores case.
        /// </summary>
        public bool IsCurrentAccountBalance => string.Equals(Model?.SourceType, "CurrentAccountBalance", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// The id comes from the saved input first and then from Model. If both are empty, an error
        /// is shown and the post-persist step is skipped.
        /// </summary>
        protected override async Task OnAfterSave(CreateInstallmentPlanInput model)
        {
            await base.OnAfterSave(model);

            var planId = model?.Id ?? Guid.Empty;
            if (planId == Guid.Empty)
                planId = Model?.Id ?? Guid.Empty;

            if (planId == Guid.Empty)
            {
                OnNotify(L["SaveFailed"], MessageTypes.Error);
                return;
            }

            // Model keeps the resolved id for the steps that follow.
            Model.Id = planId;
            await OnAfterPersistedAsync(planId);
        }

        protected override async Task OnAfterUpdate(UpdateInstallmentPlanInput model)
        {
            await base.OnAfterUpdate(model);
            await OnAfterPersistedAsync(model?.Id ?? Guid.Empty);
        }

        /// <summary>
        /// Keeps active files of the given group whose names start with the prefix and end with "_"
        /// plus the culture name. With prefix "Plan" and culture "tr-TR", "Plan_Summary_tr-TR"
        /// matches. Null files give an empty menu.
        /// </summary>
        private ObservableCollection<SimpleMenuItem> PrepareReportMenuItems(System.Collections.Generic.IEnumerable<IFileDto> files, string prefix, Guid fileGroupId)
        {
            var filtered = files?.Where(w => w.FileName.StartsWith(prefix) && w.FileName.EndsWith("_" + ApplicationSettings.CultureName) && w.FileGroupId == fileGroupId && w.IsActive)
                .Cast<IFileDto>()
                .ToList() ?? [];
            return AppCommands.PrepareMenuItems(filtered);
        }

        private async Task ApplySelectedCustomerAsync(object customerDto)
        {
            // Dynamic binding requires the passed object to expose InternalId and Id at runtime,
            // or the binder throws.
            dynamic customer = customerDto;
            customerInternalId = customer.InternalId;
            Model.CustomerId = customer.Id;
            await Task.CompletedTask;
        }

        private bool IsTotalAmountWithinAvailableBalance(CreateInstallmentPlanInput model, decimal totalAmount)
        {
            // The source type and status are passed along with the balance so the validator can
            // decide whether the limit applies.
            return InstallmentPlanValidator.IsTotalAmountWithinAvailableBalance(totalAmount, AvailableCustomerBalance, model.SourceType, model.InstallmentPlanStatus);
        }

        private string GetTotalAmountExceedsAvailableBalanceMessage(CreateInstallmentPlanInput model)
        {
            return string.Format(L["InstallmentPlan_TotalAmount_ExceedsAvailableBalance"], AvailableCustomerBalance);
        }

        #region Model Handler

        /// <summary>
        /// As an async void handler, any exception in an awaited step escapes to the dispatcher
        /// instead of being returned to a caller.
        /// </summary>
        private async void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CreateInstallmentPlanInput.SourceType))
            {
                // The current-account-balance source clears SourceId before the total is refilled
                // from the customer balance.
                if (string.Equals(Model.SourceType, "CurrentAccountBalance", StringComparison.OrdinalIgnoreCase))
                    Model.SourceId = null;
                await TryFillTotalAmountFromCustomerBalanceAsync();
                OnPropertyChanged(nameof(IsCurrentAccountBalance));
                UpdateTotalAmountAvailableBalanceWarning();
            }
            else if (e.PropertyName == nameof(CreateInstallmentPlanInput.CustomerId))
            {
                await LoadDocumentNumberInternalIdsAsync();
                await TryFillTotalAmountFromCustomerBalanceAsync();
                RefreshInstallmentDocumentNumbers();
            }
            else if (e.PropertyName == nameof(CreateInstallmentPlanInput.SourceId))
            {
                RefreshInstallmentDocumentNumbers();
            }
            else if (e.PropertyName == nameof(CreateInstallmentPlanInput.TotalAmount))
            {
                // Only edits made outside the suggested-total path mark the total as manual.
                if (!_isApplyingSuggestedTotalAmount)
                    _hasManualTotalAmount = true;
                UpdateTotalAmountAvailableBalanceWarning();
            }
            else if (e.PropertyName == nameof(CreateInstallmentPlanInput.InstallmentPlanStatus))
            {
                NormalizeTotalAmountForInstallmentPlanStatus();
                RaiseInstallmentPlanStatusStateChanged();
            }
            else if (e.PropertyName == nameof(CreateInstallmentPlanInput.InstallmentAmount))
            {
                // Her iki alan aynı anda dolu olamaz
                if (Model.InstallmentAmount > 0 && Model.InstallmentCount > 0)
                    Model.InstallmentCount = 0;
            }
            else if (e.PropertyName == nameof(CreateInstallmentPlanInput.InstallmentCount))
            {
                if (Model.InstallmentCount > 0 && Model.InstallmentAmount > 0)
                    Model.InstallmentAmount = 0;
            }

            // Totals are recomputed after every model change, including ones no branch handles.
            UpdateTotalMessage();

        }

        #endregion
    }
}
