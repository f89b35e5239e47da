/*
 * Runs a startup setup dialog where the user picks reference-data types and a business type, then
 * seeds them through the startup app service on a background task while progress is marshaled back
 * to the UI dispatcher. InitializeAsync must finish before anything can load: it reads
 * installation history, resets every row to Pending and sets the flag that the load command
 * requires. IsWorking is the shared gate, and while it is true row selection, both commands,
 * business-type changes and closing are blocked. A load seeds the data, reloads caches for
 * business types, refreshes history and may follow with a report-template seed that closes the
 * dialog on success.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Helpers;
using Obmerio.ZalnoRen.Lite.Core.Common;
using Obmerio.ZalnoRen.Lite.Core.Services;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using Obmerio.ZalnoRen.Lite.Startup.Application.Contracts.Startups;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore.Repositories;
using DevExpress.Mvvm;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using System.Collections.ObjectModel;

namespace Obmerio.ZalnoRen.Lite.Startup.Wpf.ViewModels;
public class StartupSetupViewModel : SimpleViewModel
{
    readonly IStartupAppService dataService;
    readonly IPackageInstallationHistory installationHistory;
    /// <summary>
    /// Stays empty until ReloadInstallationHistoryAsync runs; every installation text, detail and
    /// HasInstalledBusinessData reads from it.
    /// </summary>
    IReadOnlyList<PackageInstallationInfo> installations = [];
    bool isWorking;
    bool isInitialized;
    string businessType = "General";
    /// <summary>
    /// Set in InitializeAsync; while true, OnSeedProgress reserves one extra progress step and
    /// OnLoadSelectedAsync may follow up with a report seed.
    /// </summary>
    bool isReportSeedPending;
    string status;
    /// <summary>
    /// Filled by AddDataType with Add, so a duplicate key, such as the service also returning
    /// ReportTemplates, throws ArgumentException in the constructor.
    /// </summary>
    readonly Dictionary<string, SeedDataProgressViewModel> dataProgressByKey = new(StringComparer.Ordinal);
    string currentOperation;
    /// <summary>
    /// Starts at 1 so ProgressText stays empty until a real total above one arrives.
    /// </summary>
    int progressMaximum = 1;
    int progressValue;
    public StartupSetupViewModel(IStartupAppService dataService, IPackageInstallationHistory installationHistory)
    {
        this.dataService = dataService;
        this.installationHistory = installationHistory;
        TitleResourceKey = "Startup_SetupTitle";
        SimpleDialogOptions = new DialogOptions { Size = DialogSize.SevenTenthScreenArea, Width = 720, Height = 680 };
        // Both commands are created before AddDataType and the IsWorking assignment, because the
        // row handlers and the IsWorking setter call RaiseCanExecuteChanged on them.
        LoadSelectedCommand = new AsyncCommand(
            OnLoadSelectedAsync,
            () => isInitialized && !IsWorking && IsValidSelection && DataTypeProgress.Any(row => row.IsSelected));
        ToggleSelectAllCommand = new DelegateCommand(
            OnToggleSelectAll,
            () => !IsWorking && DataTypeProgress.Count > 0);
        // Every type from the service starts selected except Products, and ReportTemplates is
        // added last, unselected.
        foreach (var key in dataService.GetSeedDataTypes())
            AddDataType(key, key != "Products");
        AddDataType("ReportTemplates", isSelected: false);

        // Keeps rows unselectable and both commands disabled until InitializeAsync has loaded the
        // history.
        IsWorking = true;
    }
    public override async Task InitializeAsync()
    {
        IsWorking = true;
        Status = L["PreparingPackage"];
        CurrentOperation = L["Startup_LoadingPackageDetails"];
        await ReloadInstallationHistoryAsync();
        // Read while still working, but applied only after IsWorking is cleared, because the
        // BusinessType setter drops any value while working.
        var storedBusinessType = await dataService.GetBusinessTypeAsync();
        foreach (var item in DataTypeProgress)
            item.Apply(new SeedDataProgress(item.ResourceKey, 0, 0, SeedDataProgressState.Pending));
        isReportSeedPending = true;
        Status = L["ReadyToLoadReferenceData"];
        CurrentOperation = L["Startup_ReadyToLoadReferenceDataDescription"];
        IsWorking = false;
        // An empty or null stored value keeps the default General.
        if (!string.IsNullOrEmpty(storedBusinessType))
            BusinessType = storedBusinessType;
        // Set last so the load command cannot enable before the rows and history are ready.
        isInitialized = true;
        await base.InitializeAsync();
    }
    public string BusinessType
    {
        get => businessType;
        set
        {
            // Changes are ignored while working, and SetProperty returns false for an unchanged
            // value, so no dependent notifications fire in either case.
            if (!IsWorking && SetProperty(ref businessType, value))
            {
                RaisePropertyChanged(nameof(SelectedPackageCode));
                RaisePropertyChanged(nameof(SelectedPackageFileName));
                RaisePropertyChanged(nameof(BusinessInstallationText));
                RaisePropertyChanged(nameof(BusinessInstallationDetails));
                LoadSelectedCommand.RaiseCanExecuteChanged();
            }
        }
    }
    /// <summary>
    /// An invalid business type yields an empty package code and file name and disables the load
    /// command.
    /// </summary>
    bool IsValidSelection => BusinessTypeCodes.IsValid(BusinessType);
    public string SelectedPackageCode => IsValidSelection ? BusinessType : string.Empty;
    /// <summary>
    /// For a valid code X this gives Obmerio.ZalnoRen.Lite.X.Data.zdtx.
    /// </summary>
    public string SelectedPackageFileName => IsValidSelection
        ? $"Obmerio.ZalnoRen.Lite.{SelectedPackageCode}.Data.zdtx"
        : string.Empty;
    public string CommonInstallationText => GetInstallationText("Common");
    public string BusinessInstallationText => GetInstallationText(SelectedPackageCode);
    public string ReportInstallationText => GetInstallationText("GeneralReports");
    public string CommonInstallationDetails => GetInstallationDetails("Common");
    public string BusinessInstallationDetails => GetInstallationDetails(SelectedPackageCode);
    public string ReportInstallationDetails => GetInstallationDetails("GeneralReports");
    /// <summary>
    /// True when history holds any package other than Common and GeneralReports.
    /// </summary>
    public bool HasInstalledBusinessData => installations.Any(item =>
        item.PackageCode != "Common" && item.PackageCode != "GeneralReports");
    /// <summary>
    /// Uses the first history entry with this code and formats its install and publish times as
    /// local short date and time; a missing publish time uses the localized unknown text.
    /// </summary>
    string GetInstallationText(string packageCode)
    {
        var item = installations.FirstOrDefault(item => item.PackageCode == packageCode);
        return item is null
            ? L["Startup_PackageNotInstalled"]
            : string.Format(L["Startup_PackageInstallationDates"],
                item.InstalledAtUtc.ToLocalTime().ToString("g"),
                item.PublishedAtUtc?.ToLocalTime().ToString("g") ?? L["Startup_PackagePublishTimeUnknown"]);
    }
    /// <summary>
    /// Yields the file name, a newline, then the localized data-type names joined by commas, or
    /// empty when the package is absent.
    /// </summary>
    string GetInstallationDetails(string packageCode)
    {
        var item = installations.FirstOrDefault(item => item.PackageCode == packageCode);
        return item is null
            ? string.Empty
            : item.FileName + "\n" + string.Join(", ", item.DataTypes.Select(key => L[key]));
    }
    /// <summary>
    /// The installation properties are computed, so each one is raised here after the list is
    /// replaced.
    /// </summary>
    async Task ReloadInstallationHistoryAsync()
    {
        installations = await installationHistory.GetAsync();
        RaisePropertyChanged(nameof(CommonInstallationText));
        RaisePropertyChanged(nameof(BusinessInstallationText));
        RaisePropertyChanged(nameof(ReportInstallationText));
        RaisePropertyChanged(nameof(CommonInstallationDetails));
        RaisePropertyChanged(nameof(BusinessInstallationDetails));
        RaisePropertyChanged(nameof(ReportInstallationDetails));
        RaisePropertyChanged(nameof(HasInstalledBusinessData));
    }
    public IAsyncCommand LoadSelectedCommand { get; }
    public DelegateCommand ToggleSelectAllCommand { get; }
    /// <summary>
    /// Clears every row when all are selected, otherwise selects all; with 3 of 5 selected, all 5
    /// become selected.
    /// </summary>
    void OnToggleSelectAll()
    {
        var value = !DataTypeProgress.All(row => row.IsSelected);
        foreach (var row in DataTypeProgress)
            row.IsSelected = value;
    }
    /// <summary>
    /// Each row goes into DataTypeProgress and into exactly one group: common types,
    /// ReportTemplates, or application data.
    /// </summary>
    void AddDataType(string key, bool isSelected)
    {
        var row = new SeedDataProgressViewModel(new SeedDataProgress(key, 0, 0, SeedDataProgressState.Pending)) { IsSelected = isSelected };
        // Re-evaluates the load command whenever a row's selection changes, since its CanExecute
        // needs at least one selected row.
        row.PropertyChanged += (_, args) =>
        {
            if (args.PropertyName == nameof(SeedDataProgressViewModel.IsSelected))
                LoadSelectedCommand.RaiseCanExecuteChanged();
        };
        dataProgressByKey.Add(key, row);
        DataTypeProgress.Add(row);
        if (SeedDataPackage.IsCommonDataType(key))
            CommonDataTypeProgress.Add(row);
        else if (key == "ReportTemplates")
            ReportDataTypeProgress.Add(row);
        else
            ApplicationDataTypeProgress.Add(row);
    }
    public ObservableCollection<SeedDataProgressViewModel> DataTypeProgress { get; } = [];
    public ObservableCollection<SeedDataProgressViewModel> CommonDataTypeProgress { get; } = [];
    public ObservableCollection<SeedDataProgressViewModel> ApplicationDataTypeProgress { get; } = [];
    public ObservableCollection<SeedDataProgressViewModel> ReportDataTypeProgress { get; } = [];
    public bool IsWorking
    {
        get => isWorking;
        private set
        {
            // Freezes row selection while work runs and re-evaluates both commands.
            if (SetProperty(ref isWorking, value))
            {
                RaisePropertyChanged(nameof(CanCloseSetup));
                foreach (var row in DataTypeProgress)
                    row.CanSelect = !value;
                LoadSelectedCommand.RaiseCanExecuteChanged();
                ToggleSelectAllCommand.RaiseCanExecuteChanged();
            }
        }
    }
    public bool CanCloseSetup => !IsWorking;
    bool? dialogResult;
    /// <summary>
    /// Setting a result ends the setup dialog. The close is queued on the dispatcher, so it runs
    /// after the current work has cleared IsWorking and the view lets the window close.
    /// </summary>
    public bool? DialogResult
    {
        get => dialogResult;
        set
        {
            // Only a non-null result triggers the close; assigning the same value again does
            // nothing.
            if (SetProperty(ref dialogResult, value) && value.HasValue)
                System.Windows.Application.Current.Dispatcher.BeginInvoke(() => OnClosed(EventArgs.Empty));
        }
    }
    public string Status { get => status; private set => SetProperty(ref status, value); }
    public string CurrentOperation { get => currentOperation; private set => SetProperty(ref currentOperation, value); }
    public int ProgressMaximum
    {
        get => progressMaximum;
        private set
        {
            if (SetProperty(ref progressMaximum, value))
                RaisePropertyChanged(nameof(ProgressText));
        }
    }
    public int ProgressValue
    {
        get => progressValue;
        private set
        {
            if (SetProperty(ref progressValue, value))
                RaisePropertyChanged(nameof(ProgressText));
        }
    }
    /// <summary>
    /// The third argument is the ratio as a double; 3 of 12 passes 0.25.
    /// </summary>
    public string ProgressText => ProgressMaximum > 1
        ? string.Format(L["Startup_SeedStepProgress"], ProgressValue, ProgressMaximum, ProgressValue / (double)ProgressMaximum)
        : string.Empty;
    void OnSeedProgress(StartupSeedProgress progress)
    {
        // With TotalSteps 10 and a pending report seed, the maximum is 10 + 4 + 1 = 15.
        ProgressMaximum = progress.TotalSteps + 4 + (isReportSeedPending ? 1 : 0);
        ProgressValue = progress.CompletedSteps;
        // Row-level progress updates the matching row and skips the step-name mapping.
        if (progress.DataProgress is not null)
        {
            ApplyDataProgress(progress.DataProgress);
            return;
        }
        // Known step names map to localized lists, an empty name shows the generic in-progress
        // text, and any other name is shown as is.
        CurrentOperation = progress.StepName switch
        {
            nameof(AdjustmentSeedService) => L["OrganizationInfo"],
            nameof(IdentitySeedService) => L["Users"],
            nameof(CustomerSeedService) => L["CustomerGroups"],
            nameof(ProductSeedService) => $"{L["ProductGroups"]}, {L["ProductBrands"]}, {L["Products"]}",
            nameof(CaseSeedService) => L["CaseDefinitions"] + ", " + L["CaseTransactionGroups"],
            nameof(FileStoreSeedService) => L["FileGroups"],
            nameof(BankSeedService) => L["Banks"],
            nameof(LocationSeedService) => L["Provinces"] + ", " + L["Districts"],
            nameof(WarehouseSeedService) => L["Warehouse"],
            "GeneralCustomer" or "RetailCustomer" => L["Customers"],
            "" => L["Startup_SeedInProgress"],
            _ => progress.StepName
        };
    }
    void ApplyDataProgress(SeedDataProgress progress)
    {
        // An unknown key throws inside the dispatcher callback that the seeding code invokes.
        if (!dataProgressByKey.TryGetValue(progress.ResourceKey, out var row))
            throw new InvalidOperationException("Unknown setup data type: " + progress.ResourceKey + ".");
        row.Apply(progress);
        // Only Processing updates the operation text, as "Title: item" or just the title.
        if (progress.State == SeedDataProgressState.Processing)
            CurrentOperation = string.IsNullOrEmpty(progress.CurrentItem)
                ? row.Title
                : row.Title + ": " + progress.CurrentItem;
    }
    async Task OnLoadSelectedAsync()
    {
        // Snapshots the selection before seeding so later toggles don't change what gets marked or
        // checked.
        var selected = DataTypeProgress.Where(row => row.IsSelected).ToArray();
        var selectedKeys = selected.Select(row => row.ResourceKey).ToArray();
        // Checked before seeding: a report follow-up happens only while reports are pending,
        // ReportTemplates is not selected, and every selected row was already Completed or
        // Skipped.
        var refreshReports = isReportSeedPending && selected.All(row =>
            row.ResourceKey != "ReportTemplates" && row.State is SeedDataProgressState.Completed or SeedDataProgressState.Skipped);
        var success = await OnSeedAsync(selectedKeys, BusinessType);
        // On failure only rows left Processing are marked interrupted, and caches and history are
        // not reloaded.
        if (!success)
        {
            foreach (var row in selected.Where(row => row.State == SeedDataProgressState.Processing))
                MarkInterrupted(row);
            return;
        }
        // Caches are reloaded only when a business (non-common) type was seeded.
        if (selectedKeys.Any(key => !SeedDataPackage.IsCommonDataType(key)))
            await ReloadCachesAsync(System.Windows.Application.Current.Dispatcher);
        await ReloadInstallationHistoryAsync();
        // Without a report follow-up, the bar is filled and the dialog stays open.
        if (!refreshReports)
        {
            ProgressValue = ProgressMaximum;
            CurrentOperation = L["ReferenceDataLoaded"];
            return;
        }
        await OnSeedReportsAsync();
    }
    /// <summary>
    /// A Pending row gets fresh Interrupted progress with zero counts; any other row keeps its
    /// counts through its own MarkInterrupted.
    /// </summary>
    static void MarkInterrupted(SeedDataProgressViewModel row)
    {
        if (row.State == SeedDataProgressState.Pending)
            row.Apply(new SeedDataProgress(row.ResourceKey, 0, 0, SeedDataProgressState.Interrupted));
        else
            row.MarkInterrupted();
    }
    async Task OnSeedReportsAsync()
    {
        var dispatcher = System.Windows.Application.Current.Dispatcher;
        var reportsManager = Obmerio.Core.Common.HostManager.GetRequiredService<IUpdateReportsManager>();
        // Report progress is drawn on top of the reference-load steps.
        var completedSteps = StartupSeedProgress.ReferenceLoadSteps;
        SeedDataProgress reportProgress = null;
        // Called from the background task; Invoke runs the update on the UI thread at Background
        // priority, and the last progress is kept for the catch block.
        void ApplyProgress(SeedDataProgress progress) => dispatcher.Invoke(() =>
        {
            reportProgress = progress;
            // With base B and TotalCount 9 the maximum is B + 10; a TotalCount of 0 still gives B
            // + 1.
            ProgressMaximum = completedSteps + Math.Max(1, progress.TotalCount + 1);
            ProgressValue = completedSteps + progress.ProcessedCount;
            ApplyDataProgress(progress);
        }, System.Windows.Threading.DispatcherPriority.Background);
        try
        {
            IsWorking = true;
            Status = L["PreparingPackage"];
            CurrentOperation = L["Startup_LoadingReports"];
            // Task.Run keeps the reports manager off the UI thread.
            await Task.Run(() => reportsManager.ExecuteAsync(ApplyProgress));
            await Obmerio.Core.Common.HostManager.GetRequiredService<IReportsProvider>().ReloadTemplatesFromStorageAsync();
            await ReloadInstallationHistoryAsync();
            ProgressValue = ProgressMaximum;
            CurrentOperation = L["ReferenceDataLoaded"];
            Status = L["Startup_ApplicationReady"];
            // Success ends the dialog through the queued close in DialogResult.
            DialogResult = true;
        }
        catch (Exception ex)
        {
            // Only a report seed stopped mid-run is marked interrupted.
            if (reportProgress?.State == SeedDataProgressState.Processing)
                MarkInterrupted(dataProgressByKey["ReportTemplates"]);
            var baseMessage = ex.GetBaseException().Message;
            CurrentOperation = string.Format(L["Startup_OperationFailed"], baseMessage);
            Status = L["Startup_SetupStepFailed"];
            Obmerio.Wpf.Helpers.Msg.Show(new MessageEventArgs(
                Obmerio.Core.Common.MessageTypes.Error,
                baseMessage,
                L["Startup_SetupStepFailed"],
                ex: ex));
            // History is reloaded after a failure too, so the dialog shows what was installed.
            await ReloadInstallationHistoryAsync();
        }
        finally
        {
            // Cleared in finally so the queued close and the commands see the idle state.
            IsWorking = false;
        }
    }
    public override bool CanClose()
    {
        // Closing is refused while work runs.
        return base.CanClose() && !IsWorking;
    }
    public override async Task OnClose()
    {
        // Warns and returns without closing while working.
        if (IsWorking)
        {
            Msg.Show(new MessageEventArgs(MessageTypes.Warning, L["OperationInProgressMessage"]));
            return;
        }
        await base.OnClose();
    }
    async Task ReloadCachesAsync(System.Windows.Threading.Dispatcher dispatcher)
    {
        Status = L["SettingUpCaches"];
        CurrentOperation = string.Empty;
        // Forwards cache-loading text to CurrentOperation through BeginInvoke at Background
        // priority.
        var cacheProgress = Obmerio.Core.Common.HostManager.GetRequiredService<ICacheLoadingProgress>();
        var isCacheLoading = true;
        EventHandler<TextEventArgs> onCacheLoading = (_, args) => dispatcher.BeginInvoke((Action)(() =>
        {
            // The flag stops callbacks already queued after loading ends from overwriting the
            // text.
            if (isCacheLoading && IsWorking)
                CurrentOperation = args.Text;
        }), System.Windows.Threading.DispatcherPriority.Background);
        cacheProgress.LoadingStatusChanged += onCacheLoading;
        try
        {
            // Yields so the status text renders before cache initialization starts.
            await System.Windows.Threading.Dispatcher.Yield(System.Windows.Threading.DispatcherPriority.Background);
            await Obmerio.Core.Common.HostManager.GetRequiredService<Obmerio.Core.Common.IDynamicCacheManager>().InitAsync();
        }
        finally
        {
            isCacheLoading = false;
            // Unsubscribes in finally so the handler does not outlive this call.
            cacheProgress.LoadingStatusChanged -= onCacheLoading;
        }
    }
    async Task<bool> OnSeedAsync(IReadOnlyCollection<string> selectedDataTypes, string selectedBusinessType)
    {
        var dispatcher = System.Windows.Application.Current.Dispatcher;
        var success = true;
        IsWorking = true;
        Status = L["PreparingPackage"];
        CurrentOperation = L["OpeningPackage"];
        try
        {
            // Yields so the status text paints before background work begins.
            await System.Windows.Threading.Dispatcher.Yield(System.Windows.Threading.DispatcherPriority.Background);
            // Each progress report blocks the seeding thread in Invoke until the UI has applied it
            // at Background priority.
            await Task.Run(() => dataService.ExecuteAsync(selectedDataTypes, selectedBusinessType,
                (progress) => dispatcher.Invoke(() => OnSeedProgress(progress), System.Windows.Threading.DispatcherPriority.Background)));
            // The business type is saved only when non-common types were seeded; a false result
            // throws and is reported as a failure.
            if (selectedDataTypes.Any(key => !SeedDataPackage.IsCommonDataType(key))
                && !await Task.Run(() => dataService.SaveBusinessTypeAsync(selectedBusinessType)))
            {
                throw new InvalidOperationException("Business type was not saved do to settings data type not updated !");
            }
        }
        catch (Exception ex)
        {
            // Any exception from seeding or saving ends here; the base message is shown and false
            // is returned.
            success = false;
            var baseMessage = ex.GetBaseException().Message;
            CurrentOperation = string.Format(L["Startup_OperationFailed"], baseMessage);
            Status = L["Startup_SetupStepFailed"];
            Obmerio.Wpf.Helpers.Msg.Show(new MessageEventArgs(
                Obmerio.Core.Common.MessageTypes.Error,
                baseMessage,
                L["Startup_SetupStepFailed"],
                ex: ex));
        }
        finally
        {
            // Cleared in finally, so OnLoadSelectedAsync continues with an idle view on success or
            // failure.
            IsWorking = false;
        }
        return success;
    }
}
