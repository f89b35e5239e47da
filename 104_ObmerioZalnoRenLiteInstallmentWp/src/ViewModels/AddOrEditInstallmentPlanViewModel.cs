/*
 * Backs the screen for adding or editing an installment plan: it holds the editable installment
 * slices, the customer's earlier plans, balance figures, promissory note summaries and the report
 * menus. LoadInstallmentsFromDbAsync fetches a plan's slices through the installment app service,
 * converts each to an editable CreateInstallmentInput, marks it clean and fills Installments, then
 * refreshes the state that depends on the list. Document numbers come from templates in
 * application settings, with built-in defaults, and slices whose payment is locked keep theirs.
 * Status rules can force the total to the sum already paid, and choosing a report menu item prints
 * once the view model is initialized.
 */
using DevExpress.Mvvm;
using Obmerio.Abstractions;
using Obmerio.Core;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes;
using PromissoryNoteInput = Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes.CreateInstallmentPromissoryNoteParametersInput;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Settings;
using Obmerio.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Obmerio.Core.Extensions;
using SelectedItemChangedEventArgs = DevExpress.Xpf.Grid.SelectedItemChangedEventArgs;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels
{
    public partial class AddOrEditInstallmentPlanViewModel : AddOrEditViewModel<Guid, CreateInstallmentPlanInput, UpdateInstallmentPlanInput, InstallmentPlanDto, IInstallmentPlanAppService>
    {
        bool _isRedistributing;
        bool _isApplyingSuggestedTotalAmount;
        bool _hasManualTotalAmount;
        private string promissoryNotePrintMethodSummary;
        private string promissoryNoteGuarantorSummary;
        private bool hasPromissoryNoteParameters;
        private ObservableCollection<CreateInstallmentInput> installments;
        private ObservableCollection<PreviousInstallmentPlanItem> previousInstallmentPlans;
        private decimal customerBalance;
        private decimal previousInstallmentPlansTotal;
        private decimal availableCustomerBalance;
        private bool isTotalAmountExceedsAvailableCustomerBalance;
        private int customerInternalId;
        private int planInternalId;
        private decimal installmentListTotal;
        private bool isInstallmentListTotalDoesNotMatchTotalAmount;
        private decimal installmentListTotalDifference;
        private ObservableCollection<CreateInstallmentInput> ınstallments;

        /// <summary>
        /// A null settings object or any other print style gives the standard prefix; "FreeForm" is
        /// matched ignoring case, so "freeform" also selects the free-form report.
        /// </summary>
        private string GetPromissoryNoteReportDocumentPrefix(InstallmentSettingsModel installmentSettings)
        {
            return string.Equals(
                installmentSettings?.InstallmentPromissoryNotePrintStyle,
                "FreeForm",
                StringComparison.OrdinalIgnoreCase)
                ? "InstallmentPromissoryNoteFreeForm"
                : "InstallmentPromissoryNote";
        }

        /// <summary>
        /// A missing, empty or whitespace-only setting falls back to the default, whose
        /// placeholders cover the customer id, the plan id and a two-digit slice order number.
        /// </summary>
        private string BuildInstallmentSliceDocumentNumberTemplate()
        {
            var template = ApplicationSettings?.GetPropertyValue<string>("Installment_SliceDocumentNumberTemplate");
            if (string.IsNullOrWhiteSpace(template))
                template = "C{CustomerInternalId:hex}-T{PlanInternalId:hex}-{OrderNumber:00}";

            return template;
        }

        /// <summary>
        /// Same fallback rule as the slice template, but with no order number, since this numbers
        /// the plan itself.
        /// </summary>
        private string BuildInstallmentPlanDocumentNumberTemplate()
        {
            var template = ApplicationSettings?.GetPropertyValue<string>("Installment_PlanDocumentNumberTemplate");
            if (string.IsNullOrWhiteSpace(template))
                template = "C{CustomerInternalId:hex}-T{PlanInternalId:hex}";

            return template;
        }

        /// <summary>
        /// Passes order number 0 because the plan template has no slice position; does nothing
        /// before a model exists.
        /// </summary>
        private void RebuildPlanDocumentNumberIfNeeded()
        {
            if (Model == null)
            {
                return;
            }

            var template = BuildInstallmentPlanDocumentNumberTemplate();
            Model.DocumentNumber = BuildInstallmentDocumentNumber(template, 0);
        }

        /// <summary>
        /// Slices with a locked payment are skipped so numbers that are already in use never
        /// change. The numbers are changed on the existing items, so Installments is announced
        /// afterwards to refresh anything bound to the list.
        /// </summary>
        private void RefreshInstallmentDocumentNumbers()
        {
            if (Installments == null || Installments.Count == 0)
                return;

            var template = BuildInstallmentSliceDocumentNumberTemplate();
            foreach (var installment in Installments.Where(x => x != null && !IsInstallmentPaymentLocked(x)))
            {
                installment.DocumentNumber = BuildInstallmentDocumentNumber(template, installment.OrderNumber);
            }

            OnPropertyChanged(nameof(Installments));
        }

        /// <summary>
        /// Without a model the interval defaults to 30 days; negative counts are clamped to zero,
        /// so -2 months and 15 days gives (0, 15).
        /// </summary>
        static (int MonthCount, int DayCount) BuildInstallmentInterval(CreateInstallmentPlanInput model)
        {
            if (model == null)
            {
                return (0, 30);
            }

            var monthCount = Math.Max(0, model.InstallmentIntervalMonthCount);
            var dayCount = Math.Max(0, model.InstallmentIntervalDayCount);

            return (monthCount, dayCount);
        }

        public ICustomerSearchViewModel CustomerSearchViewModel { get; }

        public IAsyncCommand PrintPlanCommand { get; }
        public IAsyncCommand PrintPromissoryNoteCommand { get; }
        public IAsyncCommand EditPromissoryNoteParametersCommand { get; }
        public IAsyncCommand CreatePlanCommand { get; }
        public IAsyncCommand ChangeInstallmentPlanStatusCommand { get; }

        public ObservableCollection<CreateInstallmentInput> Installments
        {
            get => installments;
            set => SetProperty(ref installments, value);
        }

        public ObservableCollection<PreviousInstallmentPlanItem> PreviousInstallmentPlans
        {
            get => previousInstallmentPlans;
            set => SetProperty(ref previousInstallmentPlans, value);
        }

        public decimal CustomerBalance
        {
            get => customerBalance;
            set
            {
                SetProperty(ref customerBalance, value);
            }
        }

        public decimal PreviousInstallmentPlansTotal
        {
            get => previousInstallmentPlansTotal;
            set => SetProperty(ref previousInstallmentPlansTotal, value);
        }

        public decimal AvailableCustomerBalance
        {
            get => availableCustomerBalance;
            set
            {
                // The over-balance warning is recomputed only when the value actually changes.
                if (SetProperty(ref availableCustomerBalance, value))
                {
                    UpdateTotalAmountAvailableBalanceWarning();
                }
            }
        }

        public bool IsTotalAmountExceedsAvailableCustomerBalance
        {
            get => isTotalAmountExceedsAvailableCustomerBalance;
            private set => SetProperty(ref isTotalAmountExceedsAvailableCustomerBalance, value);
        }

        /// <summary>
        /// Fills the localized message with the current available balance;
        /// UpdateTotalAmountAvailableBalanceWarning announces it so the text follows the balance.
        /// </summary>
        public string TotalAmountExceedsAvailableCustomerBalanceWarning =>
            string.Format(L["InstallmentPlan_TotalAmount_ExceedsAvailableBalance"], AvailableCustomerBalance);

        public bool HasPreviousInstallmentPlans => PreviousInstallmentPlans.Count > 0;

        /// <summary>
        /// "Paid" means payment-locked, while "collected" below also counts any paid amount or a
        /// Paid or partially paid status, compared case-sensitively, unlike the plan status checks
        /// further down.
        /// </summary>
        public bool HasPaidInstallmentSlices => Installments.Any(x => IsInstallmentPaymentLocked(x));
        public bool HasCollectedInstallmentSlices => Installments.Any(x =>
            x != null && (x.PaidAmount > 0 ||
                          string.Equals(x.InstallmentStatus, "Paid", StringComparison.Ordinal) ||
                          string.Equals(x.InstallmentStatus, "Pending_PartiallyPaid", StringComparison.Ordinal)));
        /// <summary>
        /// The customer can't be changed once money has been collected on any slice.
        /// </summary>
        public bool IsCustomerSelectionEnabled => !HasCollectedInstallmentSlices;

        public bool HasPromissoryNoteParameters
        {
            get => hasPromissoryNoteParameters;
            private set => SetProperty(ref hasPromissoryNoteParameters, value);
        }

        public string PromissoryNoteParametersSummary
        {
            get
            {
                if (!HasPromissoryNoteParameters)
                {
                    return L["InstallmentPromissoryNoteParametersSummary_Empty"];
                }

                return L["InstallmentPromissoryNoteParametersSummary_Filled"];
            }
        }

        public string PromissoryNotePrintMethodSummary
        {
            get => promissoryNotePrintMethodSummary;
            private set => SetProperty(ref promissoryNotePrintMethodSummary, value);
        }

        public string PromissoryNoteGuarantorSummary
        {
            get => promissoryNoteGuarantorSummary;
            private set => SetProperty(ref promissoryNoteGuarantorSummary, value);
        }

        /// <summary>
        /// The first due date is frozen as soon as any slice is payment-locked.
        /// </summary>
        public bool IsFirstInstallmentDateReadOnly => HasPaidInstallmentSlices;
        /// <summary>
        /// Status checks ignore case and are all false while Model is null.
        /// </summary>
        public bool IsInstallmentPlanStatusDraft =>
            string.Equals(Model?.InstallmentPlanStatus, "Draft", StringComparison.OrdinalIgnoreCase);
        public bool IsInstallmentPlanStatusActive =>
            string.Equals(Model?.InstallmentPlanStatus, "Active", StringComparison.OrdinalIgnoreCase);
        public bool IsInstallmentPlanStatusClosed =>
            string.Equals(Model?.InstallmentPlanStatus, "Closed", StringComparison.OrdinalIgnoreCase);
        public bool IsInstallmentPlanStatusCanceled =>
            string.Equals(Model?.InstallmentPlanStatus, "Canceled", StringComparison.OrdinalIgnoreCase);
        public ObservableCollection<SimpleMenuItem> ReportDocumentMenuItems { get; private set; } = [];
        public ObservableCollection<SimpleMenuItem> PromissoryNoteReportDocumentMenuItems { get; private set; } = [];

        /// <summary>
        /// Resolved from the host on every access, not cached.
        /// </summary>
        private ICustomerAppService EfCustomerRepository =>
            HostManager.GetRequiredService<ICustomerAppService>();

        private IInstallmentPromissoryNoteParametersAppService EfInstallmentPromissoryNoteParametersRepository => HostManager.GetRequiredService<IInstallmentPromissoryNoteParametersAppService>();

        /// <summary>
        /// Looks the code up in the cached print-method list; if the list or entry is missing the
        /// raw code is shown, and a null code gives an empty string.
        /// </summary>
        private string ResolvePromissoryNotePrintMethodDisplayName(string code)
        {
            var print = (VariablesCache["InstallmentPromissoryNotePrintMethods"] as IEnumerable<CodeDisplayName<string>>)?
                .FirstOrDefault(x => string.Equals(x?.Code, code, StringComparison.OrdinalIgnoreCase))?.DisplayName;

            return print ?? code ?? string.Empty;
        }

        /// <summary>
        /// Joins whichever guarantor fields are filled: both give "name / identifier", one gives
        /// just that one, and none or a null entity gives an empty string.
        /// </summary>
        private static string BuildGuarantorSummary(InstallmentPromissoryNoteParametersDto entity)
        {
            if (entity == null)
            {
                return string.Empty;
            }

            if (string.IsNullOrWhiteSpace(entity.GuarantorFullName)
                && string.IsNullOrWhiteSpace(entity.GuarantorNationalIdentifier))
            {
                return string.Empty;
            }

            if (string.IsNullOrWhiteSpace(entity.GuarantorNationalIdentifier))
            {
                return entity.GuarantorFullName ?? string.Empty;
            }

            if (string.IsNullOrWhiteSpace(entity.GuarantorFullName))
            {
                return entity.GuarantorNationalIdentifier;
            }

            return $"{entity.GuarantorFullName} / {entity.GuarantorNationalIdentifier}";
        }

        /// <summary>
        /// Keeps only the slices of this plan, ordered by order number and then due date.
        /// </summary>
        private static PreviousInstallmentPlanItem BuildPreviousInstallmentPlan(InstallmentPlanDto plan,
            IReadOnlyCollection<InstallmentDto>? installments)
        {
            var installmentItems = (installments ?? [])
                .Where(x => x.InstallmentPlanId == plan.Id)
                .OrderBy(x => x.OrderNumber)
                .ThenBy(x => x.DueDate)
                .ToList();

            var paidAmount = installmentItems.Sum(x => x.PaidAmount);
            // With slices, each one's remainder is clamped at zero, so overpaying one slice
            // doesn't reduce another: amounts 100 and 100 with payments 120 and 0 leave 100, not
            // 80. Without slices, paidAmount is 0 and the whole plan total, floored at zero, is
            // treated as remaining.
            var remainingAmount = installmentItems.Count > 0
                ? installmentItems.Sum(x => Math.Max(0, x.Amount - x.PaidAmount))
                : Math.Max(0, plan.TotalAmount - paidAmount);

            return new PreviousInstallmentPlanItem
            {
                Id = plan.Id,
                CustomerId = plan.CustomerId,
                DocumentNumber = plan.DocumentNumber,
                SourceType = plan.SourceType,
                SourceId = plan.SourceId,
                InstallmentPlanStatus = plan.InstallmentPlanStatus,
                TransactionDate = plan.TransactionDate,
                InstallmentCount = plan.InstallmentCount,
                FirstInstallmentDate = plan.FirstInstallmentDate,
                Description = plan.Description,
                InstallmentIntervalMonthCount = plan.InstallmentIntervalMonthCount,
                InstallmentIntervalDayCount = plan.InstallmentIntervalDayCount,
                InstallmentAmount = plan.InstallmentAmount,
                ApplyLateFee = plan.ApplyLateFee,
                MinimumRemainder = plan.MinimumRemainder,
                TotalRemainder = plan.TotalRemainder,
                RemainderCollectionMonth = plan.RemainderCollectionMonth,
                UserName = plan.UserName,
                TotalAmount = plan.TotalAmount,
                PaidAmount = paidAmount,
                RemainingAmount = remainingAmount,
                Installments = installmentItems
            };
        }

        /// <summary>
        /// Warns only for a saved customer whose balance is a current-account balance and whose
        /// plan total exceeds the available balance, e.g. total 1,200 against 1,000 available.
        /// </summary>
        private void UpdateTotalAmountAvailableBalanceWarning()
        {
            bool showWarning =
                Model != null
                && Model.CustomerId != Guid.Empty
                && IsCurrentAccountBalance
                && Model.TotalAmount > AvailableCustomerBalance;

            IsTotalAmountExceedsAvailableCustomerBalance = showWarning;
            // The message text depends on AvailableCustomerBalance, so it is announced together
            // with the flag.
            OnPropertyChanged(nameof(TotalAmountExceedsAvailableCustomerBalanceWarning));
        }

        private SimpleMenuItem selectedReportDocument;
        /// <summary>
        /// Every assignment after initialization triggers printing with the item's key, null when
        /// the selection is cleared, even if the same item is picked again.
        /// </summary>
        public SimpleMenuItem SelectedReportDocument
        {
            get => selectedReportDocument;
            set
            {
                SetProperty(ref selectedReportDocument, value);
                OnPropertyChanged(nameof(SelectedReportDocument));
                if (IsInitialized)
                    this.PrintPlanCommand.Execute(selectedReportDocument?.Key);
            }
        }

        private SimpleMenuItem selectedPromissoryNoteReportDocument;
        /// <summary>
        /// Works like SelectedReportDocument, but prints promissory notes.
        /// </summary>
        public SimpleMenuItem SelectedPromissoryNoteReportDocument
        {
            get => selectedPromissoryNoteReportDocument;
            set
            {
                SetProperty(ref selectedPromissoryNoteReportDocument, value);
                OnPropertyChanged(nameof(SelectedPromissoryNoteReportDocument));
                if (IsInitialized)
                    this.PrintPromissoryNoteCommand.Execute(selectedPromissoryNoteReportDocument?.Key);
            }
        }

        private Guid? reportTemplatesFileGroupId;

        /// <summary>
        /// Runs only for a canceled plan: slices already paid in full become "Paid" and all others
        /// "Canceled", so amount 500 with 500 paid stays Paid while 200 paid becomes Canceled.
        /// </summary>
        private void ApplyCanceledStatusToInstallmentSlices()
        {
            if (!string.Equals(Model?.InstallmentPlanStatus, "Canceled", StringComparison.OrdinalIgnoreCase))
                return;

            foreach (var installment in Installments)
            {
                if (installment == null)
                    continue;

                installment.InstallmentStatus = installment.PaidAmount >= installment.Amount
                    ? "Paid"
                    : "Canceled";
            }
        }

        private IInstallmentAppService EfInstallmentRepository =>
            HostManager.GetRequiredService<IInstallmentAppService>();

        /// <summary>
        /// Copies each field into the editable input type; a null entity gives null.
        /// </summary>
        private static CreateInstallmentInput? ToDto(InstallmentDto? entity)
        {
            if (entity == null)
                return null;

            return new CreateInstallmentInput
            {
                Id = entity.Id,
                InstallmentPlanId = entity.InstallmentPlanId,
                CustomerId = entity.CustomerId,
                DocumentNumber = entity.DocumentNumber,
                OrderNumber = entity.OrderNumber,
                DueDate = entity.DueDate,
                Amount = entity.Amount,
                InstallmentStatus = entity.InstallmentStatus,
                PaidAmount = entity.PaidAmount,
                Notes = entity.Notes
            };
        }

        /// <summary>
        /// A null slice counts as not locked.
        /// </summary>
        private static bool IsInstallmentPaymentLocked(CreateInstallmentInput installment) =>
            installment?.IsPaymentLocked ?? false;

        /// <summary>
        /// Reads the collection once into a local; null items count as zero paid.
        /// </summary>
        private decimal GetPaidInstallmentSlicesTotal()
        {
            var snapshot = Installments;
            if (snapshot == null)
                return 0m;

            return snapshot.Sum(x => x?.PaidAmount ?? 0m);
        }

        /// <summary>
        /// For statuses where InstallmentPlanStatusManager asks for it, the total is set to what
        /// has been collected: 300 paid on a 1,000 plan makes the total 300. Nothing is written if
        /// the total already matches, which avoids needless change notifications.
        /// </summary>
        private void NormalizeTotalAmountForInstallmentPlanStatus()
        {
            if (Model == null)
                return;

            if (!InstallmentPlanStatusManager.ShouldAlignTotalAmountToPaidAmount(Model.InstallmentPlanStatus))
                return;

            var paidTotal = GetPaidInstallmentSlicesTotal();
            if (Model.TotalAmount == paidTotal)
                return;

            // Raised only for the duration of this write, so code reacting to a TotalAmount change
            // can tell it was set here rather than typed; the finally block clears it even if the
            // setter throws.
            _isApplyingSuggestedTotalAmount = true;
            try
            {
                Model.TotalAmount = paidTotal;
            }
            finally
            {
                _isApplyingSuggestedTotalAmount = false;
            }
        }

        /// <summary>
        /// Reverse of ToDto, field for field; null stays null.
        /// </summary>
        private static InstallmentDto? ToEntity(CreateInstallmentInput? dto)
        {
            if (dto == null)
                return null;

            return new InstallmentDto
            {
                Id = dto.Id,
                InstallmentPlanId = dto.InstallmentPlanId,
                CustomerId = dto.CustomerId,
                DocumentNumber = dto.DocumentNumber,
                OrderNumber = dto.OrderNumber,
                DueDate = dto.DueDate,
                Amount = dto.Amount,
                PaidAmount = dto.PaidAmount,
                InstallmentStatus = dto.InstallmentStatus,
                Notes = dto.Notes
            };
        }

        private async Task LoadInstallmentsFromDbAsync(Guid planId)
        {
            // Cleared first, so an empty plan id or a failed fetch leaves an empty list rather
            // than stale slices.
            Installments.Clear();

            if (planId == Guid.Empty)
                return;

            (await EfInstallmentRepository.GetByPlanIdAsync(planId)).TryGetData(out List<InstallmentDto>? entities);
            // When no data comes back, the method returns before any notification, leaving the
            // cleared list as it is.
            if (entities == null)
                return;

            foreach (var entity in entities)
            {
                var dto = ToDto(entity);
                if(dto!=null){
                    // Each slice is initialized, marked clean and only then has dirty tracking
                    // enabled, so loaded values don't count as user edits.
                    await dto.InitializeAsync();
                    dto.SetIsDirty(false);
                    dto.SetIsDirtyActive(true);
                    Installments.Add(dto);
                }
            }
            // After the list is filled, change handlers are attached and the first-date lock and
            // promissory-note print availability are re-evaluated against the loaded slices.
            OnPropertyChanged(nameof(Installments));
            HookInstallmentChangeHandlers();
            OnPropertyChanged(nameof(IsFirstInstallmentDateReadOnly));
            PrintPromissoryNoteCommand.RaiseCanExecuteChanged();
        }
    }
}
