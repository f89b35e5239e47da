/*
 * Lists installment plans and prints two kinds of reports, an installment plan document and a
 * promissory note, from templates stored in the "ReportTemplates" file group. The list query is
 * narrowed by a transaction date range, an optional customer id and an optional status, and
 * changes to the date range reload the list. InitializeAsync builds the two report menus, matching
 * templates by file-name prefix and culture suffix, then picks a saved or first default for each.
 * Once initialization has finished, picking a menu item runs the matching print command at once.
 * Promissory note printing also resolves its print parameters from the plan's stored values, then
 * from application settings, then from cached code lists.
 */
using Autofac;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System.Collections.ObjectModel;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;

/// <summary>
/// Specializes ListOfViewModel for installment plans keyed by Guid; SelectedRecord,
/// entityDataSourceRequest, IsInitialized, OnNotify and the settings and cache members used below
/// come from that base.
/// </summary>
public class ListOfInstallmentPlanViewModel : ListOfViewModel<Guid,
    CreateInstallmentPlanInput, UpdateInstallmentPlanInput, InstallmentPlanDto,
    IInstallmentPlanAppService>
{
    /// <summary>
    /// Id of the "ReportTemplates" file group, set in InitializeAsync; both print handlers filter
    /// template lookups on it, so it is null until initialization finds the group.
    /// </summary>
    private Guid? reportTemplatesFileGroupId;
    private SimpleMenuItem? selectedPromissoryNoteReportDocument;

    public ListOfInstallmentPlanViewModel(IInstallmentPlanAppService dataService) : base(dataService)
    {
        // Both commands share one can-execute check, and their string argument is the key of a
        // report menu item.
        PrintSelectedCommand = new AsyncCommand<string>(OnPrintSelectedCommand, CanPrintSelectedCommand);
        PrintPromissoryNoteSelectedCommand = new AsyncCommand<string>(OnPrintPromissoryNoteSelectedCommand, CanPrintSelectedCommand);
        ListTitleResourceKey = "InstallmentPlan_ListTitle";
        // Add, edit and duplicate all open the same view.
        AddViewName = "AddOrEditInstallmentPlan";
        EditViewName = "AddOrEditInstallmentPlan";
        DuplicateViewName = "AddOrEditInstallmentPlan";
        ListDialogOptions = new DialogOptions { Size = DialogSize.XLarge, Height = 560, Width = 1000 };
        EntityQuickFilterFields = [nameof(InstallmentPlanDto.DocumentNumber), nameof(InstallmentPlanDto.CustomerName), nameof(InstallmentPlanDto.Description)];
        // Reloads the list whenever the date range filter raises Refresh, so a range change takes
        // effect without a separate command.
        DateRangeFilter.Refresh += async (s, e) => await RefreshAsync();
    }

    public IAsyncCommand PrintSelectedCommand { get; }

    public IAsyncCommand PrintPromissoryNoteSelectedCommand { get; }

    /// <summary>
    /// The range filter applies to each plan's TransactionDate.
    /// </summary>
    public DateRangeFilterViewModel DateRangeFilter { get; set; } = new DateRangeFilterViewModel(nameof(InstallmentPlanDto.TransactionDate));
    /// <summary>
    /// Resolved from HostManager on each access rather than taken through the constructor.
    /// </summary>
    private IInstallmentPromissoryNoteParametersAppService EfInstallmentPromissoryNoteParametersRepository =>
        HostManager.GetRequiredService<IInstallmentPromissoryNoteParametersAppService>();
    /// <summary>
    /// Only a print style equal to "FreeForm", ignoring case, gives the prefix
    /// "InstallmentPromissoryNoteFreeForm". For example, "freeform" selects the free-form
    /// templates, while null settings, a null style or any other value give
    /// "InstallmentPromissoryNote".
    /// </summary>
    private string GetPromissoryNoteReportDocumentPrefix(InstallmentSettingsModel? installmentSettings) =>
        !string.Equals(installmentSettings?.InstallmentPromissoryNotePrintStyle,
            "FreeForm", StringComparison.OrdinalIgnoreCase)
            ? "InstallmentPromissoryNote"
            : "InstallmentPromissoryNoteFreeForm";
    public ObservableCollection<SimpleMenuItem> PromissoryNoteReportDocumentMenuItems { get; private set; } = [];
    public Guid? CustomerId { get; set; }
    public string? InstallmentPlanStatus { get; }

    /// <summary>
    /// The report name is not consulted. Each print handler checks the selected record again and
    /// warns if there is none.
    /// </summary>
    private bool CanPrintSelectedCommand(string reportName)
    {
        return SelectedRecord?.Id != Guid.Empty;
    }

    /// <summary>
    /// Adds conditions to entityDataSourceRequest.Filters. Each extra condition is its own AND
    /// composite, and a condition is added only when its source value is set.
    /// </summary>
    protected override Task OnEntityFilter()
    {
        if (DateRangeFilter.Filters != null)
        {
            entityDataSourceRequest.Filters.Add(DateRangeFilter.Filters);
        }
        if (CustomerId.HasValue)
        {
            // Because the member name comes from nameof(CustomerId), the plan records must expose
            // a Guid member named "CustomerId" for this filter to match.
            var customerFilter = new CompositeFilterDescriptor
            {
                LogicalOperator = FilterCompositionLogicalOperator.And,
                FilterDescriptors = new FilterDescriptorCollection
                {
                    new FilterDescriptor(nameof(CustomerId), FilterOperator.IsEqualTo, CustomerId) { MemberType = typeof(Guid) }
                }
            };
            entityDataSourceRequest.Filters.Add(customerFilter);
        }
        // A status filter is added only when the status is non-blank, and it is compared as a
        // string.
        if (!string.IsNullOrWhiteSpace(InstallmentPlanStatus))
        {
            var statusFilter = new CompositeFilterDescriptor
            {
                LogicalOperator = FilterCompositionLogicalOperator.And,
                FilterDescriptors = new FilterDescriptorCollection
                {
                    new FilterDescriptor(nameof(InstallmentPlanStatus), FilterOperator.IsEqualTo, InstallmentPlanStatus) { MemberType = typeof(string) }
                }
            };
            entityDataSourceRequest.Filters.Add(statusFilter);
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// The menus are filled and their defaults selected before IsInitialized is set. The selection
    /// setters therefore see false and start no printing during startup. If the template group is
    /// not found, both menus stay empty, but IsInitialized is still set.
    /// </summary>
    public override async Task InitializeAsync()
    {
        var reportTemplatesFileGroup = await FileMetadataCache.GetGroupAsync("ReportTemplates");
        reportTemplatesFileGroupId = reportTemplatesFileGroup?.Id;

        if (reportTemplatesFileGroupId is { } fileGroupId)
        {
            var files = await FileMetadataCache.GetFilesAsync(fileGroupId);

            // The setter is private and raises no change notification, so the notification is
            // raised here for the bound menu.
            InstallmentPlanReportDocumentMenuItems = PrepareReportMenuItems(files, "InstallmentPlan", fileGroupId);
            OnPropertyChanged(nameof(InstallmentPlanReportDocumentMenuItems));
            // The first item is chosen, and is then replaced by the saved default when a menu key
            // equals that name.
            SelectedInstallmentPlanReportDocument = InstallmentPlanReportDocumentMenuItems.FirstOrDefault();

            var defaultName = userSettingsManager.GetObject<InstallmentSettingsModel>("InstallmentSettings", new InstallmentSettingsModel())?.DefaultInstallmentPlanDocumentName;
            var defaultItem = InstallmentPlanReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultName);
            if (defaultItem != null)
            {
                SelectedInstallmentPlanReportDocument = defaultItem;
            }

            var installmentSettings = userSettingsManager.GetObject<InstallmentSettingsModel>("InstallmentSettings", new InstallmentSettingsModel());
            // The promissory note menu uses the prefix chosen by the print style in the same
            // settings object.
            PromissoryNoteReportDocumentMenuItems = PrepareReportMenuItems(files, GetPromissoryNoteReportDocumentPrefix(installmentSettings), fileGroupId);
            OnPropertyChanged(nameof(PromissoryNoteReportDocumentMenuItems));
            SelectedPromissoryNoteReportDocument = PromissoryNoteReportDocumentMenuItems.FirstOrDefault();

            var defaultPromissoryNoteName = installmentSettings?.DefaultInstallmentPromissoryNoteDocumentName;
            var defaultPromissoryNoteItem = PromissoryNoteReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultPromissoryNoteName);
            if (defaultPromissoryNoteItem != null)
            {
                SelectedPromissoryNoteReportDocument = defaultPromissoryNoteItem;
            }
        }

        IsInitialized = true;
    }

    /// <summary>
    /// Keeps active files of the given group whose name starts with the prefix and ends with "_"
    /// plus the culture name. For example, with prefix "InstallmentPlan" and culture "en-US",
    /// "InstallmentPlanSummary_en-US" is kept and "InstallmentPlanSummary_de-DE" is dropped. Null
    /// input gives an empty list.
    /// </summary>
    private ObservableCollection<SimpleMenuItem> PrepareReportMenuItems(IEnumerable<IFileDto>? files,
        string prefix, Guid fileGroupId)
    {
        var reports = files?.Where(w => w.FileName.StartsWith(prefix)
            && w.FileName.EndsWith("_" + ApplicationSettings.CultureName)
            && w.FileGroupId == fileGroupId && w.IsActive).Cast<IFileDto>().ToList();
        reports ??= [];
        return AppCommands.PrepareMenuItems(reports);
    }

    public ObservableCollection<SimpleMenuItem> InstallmentPlanReportDocumentMenuItems { get; private set; } = [];

    /// <summary>
    /// After initialization, assigning a selection immediately prints the chosen template through
    /// PrintSelectedCommand, using the item's Key as the report name.
    /// </summary>
    public SimpleMenuItem? SelectedInstallmentPlanReportDocument
    {
        get => selectedInstallmentPlanReportDocument;
        set
        {
            SetProperty(ref selectedInstallmentPlanReportDocument, value);
            OnPropertyChanged(nameof(SelectedInstallmentPlanReportDocument));
            if (IsInitialized)
            {
                PrintSelectedCommand.Execute(selectedInstallmentPlanReportDocument?.Key);
            }
        }
    }

    /// <summary>
    /// Behaves like the plan selection, but assigning it runs the promissory note print command.
    /// </summary>
    public SimpleMenuItem? SelectedPromissoryNoteReportDocument
    {
        get => selectedPromissoryNoteReportDocument;
        set
        {
            SetProperty(ref selectedPromissoryNoteReportDocument, value);
            OnPropertyChanged(nameof(SelectedPromissoryNoteReportDocument));
            if (IsInitialized)
            {
                PrintPromissoryNoteSelectedCommand.Execute(selectedPromissoryNoteReportDocument?.Key);
            }
        }
    }

    private SimpleMenuItem? selectedInstallmentPlanReportDocument;

    /// <summary>
    /// Prints the plan document for the selected record: it finds the .repx template, builds
    /// InstallmentPlanInfo data for the plan, and hands both to AppCommands.PrintReport.
    /// </summary>
    private async Task OnPrintSelectedCommand(string? reportName)
    {
        var planId = SelectedRecord?.Id ?? Guid.Empty;
        if (planId == Guid.Empty)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        var fileService = HostManager.GetRequiredService<IFileAppService>();

        // An empty command argument falls back to the key of the current menu selection.
        if (string.IsNullOrEmpty(reportName))
        {
            reportName = SelectedInstallmentPlanReportDocument?.Key;
        }

        // Leading underscores are stripped from the key before the name comparison. The template
        // must also have the .repx extension and belong to the report templates group.
        var fileResponse = await fileService.FirstOrDefaultAsync(f => f.FileName == reportName.TrimStart('_') &&
            f.FileExtension == ".repx" && f.FileGroupId == reportTemplatesFileGroupId);
        fileResponse.TryGetData(out var file);
        // A missing file, or one with zero-length content, produces a warning and nothing is
        // printed.
        if (file?.FileContent == null || file.FileContent.Length < 1)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        var installmentSettings = userSettingsManager.GetObject<InstallmentSettingsModel>("InstallmentSettings", new InstallmentSettingsModel());

        // The callback receives the template's object data sources. Each one declared as the
        // InstallmentPlanInfo type has its Constructor cleared and the built data assigned, so the
        // report binds the prepared plan data instead of creating its own instance. A selected
        // item whose CommandParameter equals "Preview" opens a preview. Otherwise the report goes
        // to the configured default printer with the configured copy count.
        await AppCommands.PrintReport(file.FileContent, async odses =>
        {
            var reports = await ReportDataUtils.CreateInstallmentPlanInfoAsync(ApplicationSettings, planId);

            foreach (var ods in odses)
            {
                if (ods.DataSource is Type dsType && dsType == typeof(InstallmentPlanInfo))
                {
                    ods.Constructor = null;
                    ods.DataSource = reports;
                }
            }

            await Task.CompletedTask;
        }, selectedInstallmentPlanReportDocument!.CommandParameter.Equals("Preview"),
        installmentSettings.DefaultInstallmentPlanPrinterName,
        installmentSettings.NumberOfInstallmentPlanCopiesToPrint, false);
    }

    /// <summary>
    /// Same flow as the plan document, with promissory note templates and data. It adds a
    /// blank-name check before the lookup and a required-parameter check before printing.
    /// </summary>
    private async Task OnPrintPromissoryNoteSelectedCommand(string? reportName)
    {
        var planId = SelectedRecord?.Id ?? Guid.Empty;
        if (planId == Guid.Empty)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        var fileService = HostManager.GetRequiredService<IFileAppService>();

        if (string.IsNullOrEmpty(reportName))
        {
            reportName = SelectedPromissoryNoteReportDocument?.Key;
        }

        // If no name is left after the fallback, the user is told the template was not found
        // before any file query runs.
        if (string.IsNullOrWhiteSpace(reportName))
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        var fileResponse = await fileService.FirstOrDefaultAsync(f => f.FileName == reportName.TrimStart('_') &&
            f.FileExtension == ".repx" && f.FileGroupId == reportTemplatesFileGroupId);
        fileResponse.TryGetData(out var file);
        if (file?.FileContent == null || file.FileContent.Length < 1)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        // All listed parameters are required. If any is blank, printing stops without a message.
        // Guarantor details, creditor name and issue date may be empty.
        var printParameters = await LoadPromissoryNotePrintParametersAsync(planId);
        if (printParameters == null || string.IsNullOrWhiteSpace(printParameters.PrintMethod)
            || string.IsNullOrWhiteSpace(printParameters.AmountAgreementType)
            || string.IsNullOrWhiteSpace(printParameters.SelectedPromissoryNoteSuffix)
            || string.IsNullOrWhiteSpace(printParameters.SelectedAcceptanceSuffix)
            || string.IsNullOrWhiteSpace(printParameters.SelectedCentsPayableSuffix)
            || string.IsNullOrWhiteSpace(printParameters.SelectedOrderOfPaymentSuffix)
            || string.IsNullOrWhiteSpace(printParameters.IssuePlace)
            || string.IsNullOrWhiteSpace(printParameters.CourtPlace))
        {
            return;
        }

        var installmentSettings = userSettingsManager.GetObject<InstallmentSettingsModel>("InstallmentSettings", new InstallmentSettingsModel());

        await AppCommands.PrintReport(file.FileContent, async odses =>
        {
            var reports = await ReportDataUtils.CreateInstallmentPromissoryNoteInfoAsync(ApplicationSettings,
                planId, printParameters.AmountAgreementType, printParameters.SelectedPromissoryNoteSuffix,
                printParameters.SelectedAcceptanceSuffix, printParameters.SelectedCentsPayableSuffix,
                printParameters.SelectedOrderOfPaymentSuffix, printParameters.GuarantorFullName,
                printParameters.GuarantorPhoneNumber, printParameters.GuarantorAddress,
                printParameters.GuarantorNationalIdentifier, printParameters.IssuePlace, printParameters.CourtPlace,
                printParameters.CreditorName, printParameters.IssueDate, printParameters.PrintMethod);

            var dataSourceType = typeof(InstallmentPromissoryNoteInfo);
            var matchingDataSourceFound = false;

            foreach (var ods in odses)
            {
                // A data source counts as the promissory note source if it is that Type, an
                // instance of it, or a string equal to the type's full or assembly-qualified name.
                var matchesDataSource = ods.DataSource switch
                {
                    Type dsType => dsType == dataSourceType,
                    not null when ods.DataSource.GetType() == dataSourceType => true,
                    not null when string.Equals(ods.DataSource.ToString(), dataSourceType.FullName, StringComparison.Ordinal) => true,
                    not null when string.Equals(ods.DataSource.ToString(), dataSourceType.AssemblyQualifiedName, StringComparison.Ordinal) => true,
                    _ => false
                };

                if (matchesDataSource)
                {
                    ods.Constructor = null;
                    ods.DataSource = reports;
                    matchingDataSourceFound = true;
                }
            }

            // If no source matched, every data source receives the data, so templates whose source
            // is described in another way still print.
            if (!matchingDataSourceFound)
            {
                foreach (var ods in odses)
                {
                    ods.Constructor = null;
                    ods.DataSource = reports;
                }
            }

            await Task.CompletedTask;
        }, selectedPromissoryNoteReportDocument?.CommandParameter?.Equals("Preview") ?? false,
        installmentSettings.DefaultInstallmentPromissoryNotePrinterName,
        installmentSettings.NumberOfInstallmentPromissoryNoteCopiesToPrint, false);
    }

    /// <summary>
    /// Builds the print parameters for one plan. Each value comes from the plan's stored
    /// parameters, then an application setting, then a fallback. For example, with a blank stored
    /// print method and no "Installment_DefaultPromissoryNotePrintMethod" setting, the first code
    /// of the cached "InstallmentPromissoryNotePrintMethods" list is used. Creditor name, issue
    /// place and court place fall back to an empty string, so a blank issue or court place at both
    /// levels stops the print in the caller. Guarantor fields and issue date pass through from the
    /// stored record, or are null when there is none.
    /// </summary>
    private async Task<InstallmentPromissoryNotePrintParameters?> LoadPromissoryNotePrintParametersAsync(Guid planId)
    {
        var response = await EfInstallmentPromissoryNoteParametersRepository.GetByPlanIdAsync(planId);
        // If no data is returned, parameters stays null and every value is taken from settings or
        // fallbacks.
        response.TryGetData(out var parameters);

        var printMethod = ResolvePromissoryNoteParameter(parameters?.SelectedPrintMethod,
            "Installment_DefaultPromissoryNotePrintMethod", GetDefaultCachedCode("InstallmentPromissoryNotePrintMethods"));
        var amountAgreementType = ResolvePromissoryNoteParameter(parameters?.SelectedAmountAgreementType,
            "Installment_DefaultPromissoryNoteAmountAgreementType", GetDefaultCachedCode("InstallmentPromissoryNoteAmountAgreementTypes"));
        var promissoryNoteSuffix = ResolvePromissoryNoteParameter(parameters?.SelectedPromissoryNoteSuffix,
            "Installment_DefaultPromissoryNoteSuffix", GetDefaultCachedCode("InstallmentPromissoryNoteSuffixTypes"));
        var acceptanceSuffix = ResolvePromissoryNoteParameter(parameters?.SelectedAcceptanceSuffix,
            "Installment_DefaultAcceptanceSuffix", GetDefaultCachedCode("InstallmentPromissoryNoteAcceptanceSuffixTypes"));
        var centsPayableSuffix = ResolvePromissoryNoteParameter(parameters?.SelectedCentsPayableSuffix,
            "Installment_DefaultCentsPayableSuffix", GetDefaultCachedCode("InstallmentPromissoryNoteCentsPayableSuffixTypes"));
        var orderOfPaymentSuffix = ResolvePromissoryNoteParameter(parameters?.SelectedOrderOfPaymentSuffix,
            "Installment_DefaultOrderOfPaymentSuffix", GetDefaultCachedCode("InstallmentPromissoryNoteOrderOfPaymentSuffixTypes"));
        var creditorName = ResolvePromissoryNoteParameter(parameters?.CreditorName,
            "Installment_DefaultPromissoryNoteCreditorName", string.Empty);
        var issuePlace = ResolvePromissoryNoteParameter(parameters?.IssuePlace,
            "Installment_DefaultPromissoryNoteIssuePlace", string.Empty);
        var courtPlace = ResolvePromissoryNoteParameter(parameters?.CourtPlace,
            "Installment_DefaultPromissoryNoteCourtPlace", string.Empty);

        return new InstallmentPromissoryNotePrintParameters(printMethod, amountAgreementType,
            promissoryNoteSuffix, acceptanceSuffix, centsPayableSuffix, orderOfPaymentSuffix,
            parameters?.GuarantorFullName, parameters?.GuarantorPhoneNumber,
            parameters?.GuarantorAddress, parameters?.GuarantorNationalIdentifier, creditorName,
            parameters?.IssueDate, issuePlace, courtPlace);
    }

    /// <summary>
    /// A whitespace-only value counts as missing. When the setting is also absent, the fallback is
    /// returned as is and may be null; the caller's blank checks treat that as missing.
    /// </summary>
    private string ResolvePromissoryNoteParameter(string? value, string propertyName, string? fallbackValue)
    {
        if (!string.IsNullOrWhiteSpace(value))
        {
            return value;
        }

        return ApplicationSettings?.GetPropertyValue<string>(propertyName) ?? fallbackValue!;
    }

    /// <summary>
    /// Returns the Code of the first entry when the cache value is a sequence of
    /// CodeDisplayName&lt;string&gt;. For any other value or an empty sequence, it returns null.
    /// </summary>
    private string? GetDefaultCachedCode(string key)
    {
        return (VariablesCache[key] as IEnumerable<CodeDisplayName<string>>)?.FirstOrDefault()?.Code;
    }
}
