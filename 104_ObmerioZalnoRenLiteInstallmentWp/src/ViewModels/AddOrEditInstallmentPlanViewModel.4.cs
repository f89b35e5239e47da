/*
 * Sets up an installment plan's add/edit view model and loads its related data. InitializeAsync
 * adds a positive-total rule to the creation validator, fills a new plan's empty fields from
 * application settings, and builds the report and promissory-note template menus with the user's
 * preferred picks. It then subscribes to model changes and awaits
 * TryFillTotalAmountFromCustomerBalanceAsync. The other methods reload the customer and plan
 * internal ids, rebuild the Installments collection for a plan, and assemble promissory-note print
 * parameters from stored values with fallbacks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Settings;
using Obmerio.Wpf.ViewModels;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;

public partial class AddOrEditInstallmentPlanViewModel : AddOrEditViewModel<Guid, CreateInstallmentPlanInput, UpdateInstallmentPlanInput, InstallmentPlanDto, IInstallmentPlanAppService>
{
    public override async Task InitializeAsync()
    {
        // The rule is attached only when the validator service is the creation type, so updates
        // are not checked against it.
        if (Model is not null && Model.ValidatorService is ValidatorService<CreateInstallmentPlanInput> creationValidator)
        {
            creationValidator.Validator
                .RuleFor(x => x.TotalAmount)
                .Must((_, totalAmount) => totalAmount > decimal.Zero)
                .WithMessage(_ => L["PropertyBrowser_Creation_Installment_TotalAmountGreaterThanZero"]);
        }

        // An empty Id marks a plan not yet saved; defaults replace only fields still empty or
        // non-positive, so values already set are kept.
        if (Model is not null && Model.Id == Guid.Empty)
        {
            if (Model.FirstInstallmentDate == default)
            {
                Model.FirstInstallmentDate = DateTime.Today;
            }

            // Both intervals must be non-positive to be replaced; a plan with 10 days and 0 months
            // keeps both. With no settings available the result is 1 month and 0 days.
            if (Model.InstallmentIntervalDayCount <= 0 && Model.InstallmentIntervalMonthCount <= 0)
            {
                Model.InstallmentIntervalMonthCount = ApplicationSettings?.GetPropertyValue<int?>("Installment_DefaultIntervalMonthCount") ?? 1;
                Model.InstallmentIntervalDayCount = ApplicationSettings?.GetPropertyValue<int?>("Installment_DefaultIntervalDayCount") ?? 0;
            }

            if (Model.InstallmentCount <= 0)
            {
                // The count falls back to 6 when neither ApplicationSettings nor the setting
                // supplies a value.
                Model.InstallmentCount = ApplicationSettings?.GetPropertyValue<int?>("Installment_DefaultMaturityMonthCount") ?? 6;
            }

            if (string.IsNullOrWhiteSpace(Model.RemainderCollectionMonth))
            {
                var applyRemainderToFirst = ApplicationSettings?.GetPropertyValue<bool?>("Installment_ApplyRemainderToFirstByDefault") ?? true;
                Model.RemainderCollectionMonth = applyRemainderToFirst ? "FirstInstallment" : "LastInstallment";
            }

            // Unlike the fields around it, ApplyLateFee is overwritten for every new plan, even if
            // it was already set.
            Model.ApplyLateFee = ApplicationSettings?.GetPropertyValue<bool?>("Installment_ApplyDelayPenaltyByDefault") ?? false;

            if (Model.MinimumSliceRemainder <= decimal.Zero)
            {
                Model.MinimumSliceRemainder = ApplicationSettings?.GetPropertyValue<decimal?>("Installment_DefaultMinimumSliceRemainder") ?? 50m;
            }

            if (string.IsNullOrWhiteSpace(Model.InstallmentPlanStatus))
            {
                Model.InstallmentPlanStatus = ApplicationSettings?.GetPropertyValue<string>("Installment_DefaultPlanStatus") ?? "Active";
            }
        }

        // Without this group the id stays null and both template menus and selections are left
        // untouched.
        var reportTemplatesFileGroup = await FileMetadataCache.GetGroupAsync("ReportTemplates");
        reportTemplatesFileGroupId = reportTemplatesFileGroup?.Id;

        if (reportTemplatesFileGroupId != null)
        {
            var reportTemplateFilesDtos = await FileMetadataCache.GetFilesAsync(reportTemplatesFileGroupId.Value);
            ReportDocumentMenuItems = PrepareReportMenuItems(reportTemplateFilesDtos, "InstallmentPlan", reportTemplatesFileGroupId.Value);
            OnPropertyChanged(nameof(ReportDocumentMenuItems));
            // The first item is the fallback (null if the list is empty), and a saved default name
            // is preferred when one matches a Key. The match ignores case, so "Plan" matches
            // "plan".
            SelectedReportDocument = ReportDocumentMenuItems.FirstOrDefault();

            var settings = userSettingsManager.GetObject<InstallmentSettingsModel>("InstallmentSettings", new InstallmentSettingsModel());
            var defaultName = settings?.DefaultInstallmentPlanDocumentName;
            var preferredItem = ReportDocumentMenuItems.FirstOrDefault(m => string.Equals(m.Key, defaultName, StringComparison.OrdinalIgnoreCase));
            if (preferredItem is not null)
            {
                SelectedReportDocument = preferredItem;
            }

            // The same settings object is read again and drives the promissory-note menu's key and
            // its preferred document.
            var promissoryNoteSettings = userSettingsManager.GetObject<InstallmentSettingsModel>("InstallmentSettings", new InstallmentSettingsModel());
            PromissoryNoteReportDocumentMenuItems = PrepareReportMenuItems(
                reportTemplateFilesDtos,
                GetPromissoryNoteReportDocumentPrefix(promissoryNoteSettings),
                reportTemplatesFileGroupId.Value);
            OnPropertyChanged(nameof(PromissoryNoteReportDocumentMenuItems));
            SelectedPromissoryNoteReportDocument = PromissoryNoteReportDocumentMenuItems.FirstOrDefault();

            var defaultPromissoryNoteName = promissoryNoteSettings?.DefaultInstallmentPromissoryNoteDocumentName;
            var preferredPromissoryNoteItem = PromissoryNoteReportDocumentMenuItems.FirstOrDefault(m => string.Equals(m.Key, defaultPromissoryNoteName, StringComparison.OrdinalIgnoreCase));
            if (preferredPromissoryNoteItem is not null)
            {
                SelectedPromissoryNoteReportDocument = preferredPromissoryNoteItem;
            }
        }

        // The Model dereference below throws if Model is null, so Model must be set before
        // InitializeAsync runs.
        IsInitialized = true;

        // The handler is subscribed before UserName and SourceType are filled, so those
        // assignments go through OnModelPropertyChanged if the model raises PropertyChanged for
        // them.
        Model!.PropertyChanged += OnModelPropertyChanged;

        if (Model is not null && string.IsNullOrWhiteSpace(Model.UserName))
        {
            Model.UserName = CurrentUser?.UserName;
        }

        if (Model is not null && string.IsNullOrWhiteSpace(Model.SourceType))
        {
            Model.SourceType = "CurrentAccountBalance";
        }

        // Balance, open plans and the suggested total load once Model and the customer are set.
        await TryFillTotalAmountFromCustomerBalanceAsync();
    }

    /// <summary>
    /// Both ids are reset to 0 first, so a missing or unfound customer or plan leaves 0 instead of
    /// a value from an earlier load.
    /// </summary>
    private async Task LoadDocumentNumberInternalIdsAsync(Guid? planId = null)
    {
        customerInternalId = 0;
        planInternalId = 0;

        if (Model?.CustomerId is { } customerId && customerId != Guid.Empty)
        {
            var customerResult = await EfCustomerRepository.GetByIdAsync(customerId);
            if (customerResult.TryGetData(out CustomerDto? customer) && customer is not null)
            {
                customerInternalId = customer.InternalId;
            }
        }

        // An explicit planId takes precedence over the model's own Id, for example right after a
        // save returns a new id.
        var targetPlanId = planId ?? Model?.Id;
        if (targetPlanId is { } pid && pid != Guid.Empty)
        {
            var planResult = await appService.GetByIdAsync(pid);
            if (planResult.TryGetData(out InstallmentPlanDto? plan) && plan is not null)
            {
                planInternalId = plan.InternalId;
            }
        }
    }

    private async Task LoadInstallmentsAsync(Guid planId)
    {
        // The collection is cleared before the checks, so an empty id or a failed fetch leaves it
        // empty without raising the notifications below.
        Installments.Clear();

        if (planId == Guid.Empty)
        {
            return;
        }

        var installmentsResult = await EfInstallmentRepository.GetByPlanIdAsync(planId);
        if (!installmentsResult.TryGetData(out List<InstallmentDto>? dtos) || dtos is null)
        {
            return;
        }

        foreach (var dto in dtos)
        {
            // Each item is initialized, then marked clean with dirty tracking switched on, so
            // loading does not count as an edit but later changes do.
            var vm = ToDto(dto);
            if (vm is not null)
            {
                await vm.InitializeAsync();
                vm.SetIsDirty(false);
                vm.SetIsDirtyActive(true);
                Installments.Add(vm);
            }
        }

        OnPropertyChanged(nameof(Installments));
        // Handlers are hooked only after every item is added, then the read-only flag and the
        // print command's availability are refreshed against the new list.
        HookInstallmentChangeHandlers();
        OnPropertyChanged(nameof(IsFirstInstallmentDateReadOnly));
        PrintPromissoryNoteCommand.RaiseCanExecuteChanged();
    }

    private async Task<InstallmentPromissoryNotePrintParameters?> LoadPromissoryNotePrintParametersAsync(Guid planId)
    {
        var parametersResult = await EfInstallmentPromissoryNoteParametersRepository.GetByPlanIdAsync(planId);
        // The result is not checked; with no stored record, parameters is null and every value
        // below comes from its fallback.
        parametersResult.TryGetData(out InstallmentPromissoryNoteParametersDto? parameters);

        // Each coded choice passes the stored value, a settings key and a default code taken from
        // the named cache to ResolvePromissoryNoteParameter.
        var printMethod = ResolvePromissoryNoteParameter(
            parameters?.SelectedPrintMethod,
            "Installment_DefaultPromissoryNotePrintMethod",
            GetDefaultPromissoryNoteCachedCode("InstallmentPromissoryNotePrintMethods"));
        var amountAgreementType = ResolvePromissoryNoteParameter(
            parameters?.SelectedAmountAgreementType,
            "Installment_DefaultPromissoryNoteAmountAgreementType",
            GetDefaultPromissoryNoteCachedCode("InstallmentPromissoryNoteAmountAgreementTypes"));
        var suffixType = ResolvePromissoryNoteParameter(
            parameters?.SelectedPromissoryNoteSuffix,
            "Installment_DefaultPromissoryNoteSuffix",
            GetDefaultPromissoryNoteCachedCode("InstallmentPromissoryNoteSuffixTypes"));
        var acceptanceSuffixType = ResolvePromissoryNoteParameter(
            parameters?.SelectedAcceptanceSuffix,
            "Installment_DefaultAcceptanceSuffix",
            GetDefaultPromissoryNoteCachedCode("InstallmentPromissoryNoteAcceptanceSuffixTypes"));
        var centsPayableSuffixType = ResolvePromissoryNoteParameter(
            parameters?.SelectedCentsPayableSuffix,
            "Installment_DefaultCentsPayableSuffix",
            GetDefaultPromissoryNoteCachedCode("InstallmentPromissoryNoteCentsPayableSuffixTypes"));
        var orderOfPaymentSuffixType = ResolvePromissoryNoteParameter(
            parameters?.SelectedOrderOfPaymentSuffix,
            "Installment_DefaultOrderOfPaymentSuffix",
            GetDefaultPromissoryNoteCachedCode("InstallmentPromissoryNoteOrderOfPaymentSuffixTypes"));

        // Guarantor fields and IssueDate pass through as stored, or null, without fallback.
        // Creditor name, issue place and court place fall back to a setting and finally to an
        // empty string.
        var printParameters = new InstallmentPromissoryNotePrintParameters(
            printMethod,
            amountAgreementType,
            suffixType,
            acceptanceSuffixType,
            centsPayableSuffixType,
            orderOfPaymentSuffixType,
            parameters?.GuarantorFullName,
            parameters?.GuarantorPhoneNumber,
            parameters?.GuarantorAddress,
            parameters?.GuarantorNationalIdentifier,
            ResolvePromissoryNoteParameter(parameters?.CreditorName, "Installment_DefaultPromissoryNoteCreditorName", string.Empty),
            parameters?.IssueDate,
            ResolvePromissoryNoteParameter(parameters?.IssuePlace, "Installment_DefaultPromissoryNoteIssuePlace", string.Empty),
            ResolvePromissoryNoteParameter(parameters?.CourtPlace, "Installment_DefaultPromissoryNoteCourtPlace", string.Empty));

        return printParameters;
    }
}
