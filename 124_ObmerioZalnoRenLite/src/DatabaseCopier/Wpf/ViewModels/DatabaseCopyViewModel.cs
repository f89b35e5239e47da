/*
 * Copies selected tables from a source database to a target database through a copy service, with
 * SQL Server, PostgreSQL and SQLite supported by the connection test and the table lookup. Source
 * and target come from stored database settings or typed connection strings. Changing the source
 * re-reads its table list, which marks the entities that exist there and reselects them. Nearly
 * every setter ends in OnCopySettingsChanged, which raises the derived summary and warning
 * properties and re-queries command availability. A copy checks for missing dependencies, asks for
 * confirmation, then passes a DatabaseCopyOptions to the service and mirrors its progress and
 * error events into per-entity counters and a timestamped log.
 */
using System.IO;
using DevExpress.Mvvm;
using Microsoft.Data.Sqlite;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Npgsql;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.DatabaseCopier.Application.DatabaseCopier;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;

namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Wpf.ViewModels;

/// <summary>
/// Construction only builds commands and the entity list; the database settings list and the
/// default source and target selections appear only after InitializeAsync runs.
/// </summary>
public class DatabaseCopyViewModel : SimpleViewModel
{
    /// <summary>
    /// Maps an entity to the entities whose rows must also be selected when the target is cleared.
    /// Only direct parents are listed, so GetMissingDependencies reports one level at a time:
    /// selecting BankTransfers alone reports BankAccounts and BankTransactions, and Banks and
    /// BankBranches appear only once BankAccounts is selected. Keys use the dictionary's default
    /// case-sensitive comparer, while the selection set they are checked against ignores case.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, string[]> EntityDependencies =
        new Dictionary<string, string[]>
        {
            ["AdjustmentProperties"] = ["Adjustments"],
            ["UserPermissions"] = ["Users"],
            ["BankBranches"] = ["Banks"],
            ["BankAccounts"] = ["Banks", "BankBranches"],
            ["BankTransactions"] = ["BankAccounts"],
            ["BankTransfers"] = ["BankAccounts", "BankTransactions"],
            ["BulkShortMessageItems"] = ["BulkShortMessageBatches"],
            ["CampaignScopes"] = ["Campaigns"],
            ["CampaignConditions"] = ["Campaigns"],
            ["CampaignActions"] = ["Campaigns"],
            ["CampaignCoupons"] = ["Campaigns"],
            ["CampaignUsages"] = ["Campaigns", "Customers", "Products", "Users"],
            ["Files"] = ["FileGroups"],
            ["Customers"] = ["CustomerGroups"],
            ["Products"] = ["ProductBrands", "ProductGroups"],
            ["InstallmentRuleOptions"] = ["InstallmentRules"],
            ["InstallmentPlans"] = ["InstallmentRules"],
            ["InstallmentPromissoryNoteParameters"] = ["InstallmentPlans"],
            ["Installments"] = ["InstallmentPlans"],
            ["InstallmentCaseTransactions"] = ["Installments"],
            ["CaseTransactions"] = ["CaseDefinitions", "CaseTransactionGroups"],
            ["StockTransactionDetails"] = ["StockTransactions"],
            ["Districts"] = ["Provinces"]
        };

    private readonly IConfiguration _configuration;
    private readonly IDatabaseCopyAppService _databaseCopierService;
    private DatabaseProviderType sourceProvider;
    private DatabaseProviderType targetProvider;
    private string sourceConnectionString;
    private string targetConnectionString;
    private bool recreateTargetDatabase;
    private bool clearTargetDataBeforeCopy;
    /// <summary>
    /// Rows per batch handed to the copy service; CanCopyCommand requires a value above zero.
    /// </summary>
    private int batchSize;
    /// <summary>
    /// True for the whole copy run; it disables most commands and makes
    /// RefreshSourceEntityAvailabilityAsync return without doing anything.
    /// </summary>
    private bool isWorking;
    private string currentEntityName;
    private int copiedCount;
    private int totalCount;
    private string statusMessage;
    private DatabaseSetting selectedSourceDatabase;
    private DatabaseSetting selectedTargetDatabase;
    /// <summary>
    /// Exists only while a copy runs: OnCopyCommand creates it and its finally block disposes it
    /// and sets it to null, so CanCancelCommand sees null when idle.
    /// </summary>
    private CancellationTokenSource cancellationTokenSource;

    public DatabaseCopyViewModel()
    {
        _configuration = HostManager.GetRequiredService<IConfiguration>();
        _databaseCopierService = HostManager.GetRequiredService<IDatabaseCopyAppService>();

        // Set through the backing fields so that no change notifications fire during construction;
        // with both options true, TargetWillBeCleared starts true and dependency checks are active
        // from the start.
        recreateTargetDatabase = true;
        clearTargetDataBeforeCopy = true;
        batchSize = 500;
        DatabaseSettings = [];
        TitleResourceKey = "Migrations";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.XXLarge,
            Width = 1080,
            Height = 760
        };

        // Lists every DatabaseProviderType value, while CreateDbContext and GetTableNamesAsync
        // handle only SqlServer, PostgreSql and Sqlite; for any other value the connection test
        // throws NotSupportedException and the table lookup returns an empty set.
        Providers = new ObservableCollection<DatabaseProviderType>(
            Enum.GetValues<DatabaseProviderType>().ToList());
        Entities = [];
        Logs = [];

        // The async commands ignore their object parameter; each Can* predicate is re-evaluated
        // when RefreshCommandStates invalidates the requery.
        CopyCommand = new AsyncCommand<object>(OnCopyCommand, CanCopyCommand);
        CancelCommand = new AsyncCommand<object>(OnCancelCommand, CanCancelCommand);
        SaveLogsCommand = new AsyncCommand<object>(OnSaveLogsCommand, CanSaveLogsCommand);
        CopyLogsCommand = new AsyncCommand<object>(OnCopyLogsCommand, CanCopyLogsCommand);
        TestSourceConnectionCommand = new AsyncCommand<object>(OnTestSourceConnectionCommand, CanTestSourceConnectionCommand);
        TestTargetConnectionCommand = new AsyncCommand<object>(OnTestTargetConnectionCommand, CanTestTargetConnectionCommand);
        // All entity-selection commands share CanEditEntitySelection, so they are disabled during
        // a copy and whenever the service returned no entity definitions.
        SelectRequiredDependenciesCommand = new DelegateCommand(
            OnSelectRequiredDependenciesCommand,
            CanEditEntitySelection);
        SelectBaseEntitiesCommand = new DelegateCommand(OnSelectBaseEntitiesCommand, CanEditEntitySelection);
        SelectTransactionEntitiesCommand = new DelegateCommand(OnSelectTransactionEntitiesCommand, CanEditEntitySelection);
        SelectAllEntitiesCommand = new DelegateCommand(OnSelectAllEntitiesCommand, CanEditEntitySelection);
        ClearEntitySelectionCommand = new DelegateCommand(OnClearEntitySelectionCommand, CanEditEntitySelection);
        SwapCommand = new DelegateCommand(
            OnSwapCommand,
            CanSwapCommand);

        // Must run after the copy service is resolved, because the entity list is built from its
        // definitions.
        InitializeEntities();
    }

    public ObservableCollection<DatabaseProviderType> Providers { get; }
    public ObservableCollection<DatabaseSetting> DatabaseSettings { get; }
    public ObservableCollection<DatabaseCopyEntityItem> Entities { get; }
    public ObservableCollection<string> Logs { get; }

    public IAsyncCommand CopyCommand { get; }
    public IAsyncCommand CancelCommand { get; }
    public IAsyncCommand SaveLogsCommand { get; }
    public IAsyncCommand CopyLogsCommand { get; }
    public IAsyncCommand TestSourceConnectionCommand { get; }
    public IAsyncCommand TestTargetConnectionCommand { get; }
    public DelegateCommand SelectRequiredDependenciesCommand { get; }
    public DelegateCommand SelectBaseEntitiesCommand { get; }
    public DelegateCommand SelectTransactionEntitiesCommand { get; }
    public DelegateCommand SelectAllEntitiesCommand { get; }
    public DelegateCommand ClearEntitySelectionCommand { get; }
    public DelegateCommand SwapCommand { get; }

    public DatabaseProviderType SourceProvider
    {
        get => sourceProvider;
        set
        {
            // Dependent properties are raised only when SetProperty reports that the value
            // actually changed.
            if (SetProperty(ref sourceProvider, value))
            {
                OnCopySettingsChanged();
            }
        }
    }

    public DatabaseProviderType TargetProvider
    {
        get => targetProvider;
        set
        {
            if (SetProperty(ref targetProvider, value))
            {
                OnCopySettingsChanged();
            }
        }
    }

    public string SourceConnectionString
    {
        get => sourceConnectionString;
        set
        {
            if (SetProperty(ref sourceConnectionString, value))
            {
                OnCopySettingsChanged();
                // Fire-and-forget: exceptions are caught inside the refresh. When the string
                // changes through SelectedSourceDatabase, that setter starts a second refresh of
                // its own, so two refreshes can overlap.
                _ = RefreshSourceEntityAvailabilityAsync();
            }
        }
    }

    public string TargetConnectionString
    {
        get => targetConnectionString;
        set
        {
            if (SetProperty(ref targetConnectionString, value))
            {
                // Only the source connection drives entity availability; the target's tables are
                // never inspected here.
                OnCopySettingsChanged();
            }
        }
    }

    public bool RecreateTargetDatabase
    {
        get => recreateTargetDatabase;
        set
        {
            if (SetProperty(ref recreateTargetDatabase, value))
            {
                // Turning this on makes TargetWillBeCleared true and disables editing of
                // ClearTargetDataBeforeCopy through CanEditClearTargetDataBeforeCopy, so both
                // derived values are raised.
                OnCopySettingsChanged();
            }
        }
    }

    public bool ClearTargetDataBeforeCopy
    {
        get => clearTargetDataBeforeCopy;
        set
        {
            if (SetProperty(ref clearTargetDataBeforeCopy, value))
            {
                OnCopySettingsChanged();
            }
        }
    }

    public int BatchSize
    {
        get => batchSize;
        set
        {
            if (SetProperty(ref batchSize, value))
            {
                // A value of zero or below disables CopyCommand through CanCopyCommand.
                OnCopySettingsChanged();
            }
        }
    }

    public bool IsWorking
    {
        get => isWorking;
        set
        {
            if (SetProperty(ref isWorking, value))
            {
                // Flipping this re-enables or disables almost every command and changes
                // CanEditClearTargetDataBeforeCopy.
                OnCopySettingsChanged();
            }
        }
    }

    public string CurrentEntityName
    {
        get => currentEntityName;
        set => SetProperty(ref currentEntityName, value);
    }

    public int CopiedCount
    {
        get => copiedCount;
        set => SetProperty(ref copiedCount, value);
    }

    public int TotalCount
    {
        get => totalCount;
        set => SetProperty(ref totalCount, value);
    }

    public string StatusMessage
    {
        get => statusMessage;
        set => SetProperty(ref statusMessage, value);
    }

    /// <summary>
    /// Counts every selected entity, including those absent from the source, whereas CanCopyCommand
    /// and the copy options count only entities that are both selected and present in the source.
    /// </summary>
    public int SelectedEntityCount => Entities.Count(x => x.IsSelected);
    public string SelectedEntityCountText => string.Format(L["DatabaseCopy_SelectedEntityCount"], SelectedEntityCount);
    /// <summary>
    /// Rebuilt on every read; AddLog and the log clear in OnCopyCommand raise its change
    /// notification.
    /// </summary>
    public string LogsText => string.Join(Environment.NewLine, Logs);
    /// <summary>
    /// When this is false, GetMissingDependencies returns nothing, so no dependency warning appears
    /// and the copy is not blocked.
    /// </summary>
    public bool TargetWillBeCleared => RecreateTargetDatabase || ClearTargetDataBeforeCopy;
    public bool CanEditClearTargetDataBeforeCopy => !RecreateTargetDatabase && !IsWorking;
    public string DependencyWarningText => BuildDependencyWarningText();
    public string CopySummaryText => BuildCopySummaryText();

    public DatabaseSetting SelectedSourceDatabase
    {
        get => selectedSourceDatabase;
        set
        {
            // Returns early when the value is unchanged, so selecting the same setting again does
            // not overwrite edited provider or connection values.
            if (!SetProperty(ref selectedSourceDatabase, value)) return;

            // Overwrites the source provider and connection string from the setting; a null
            // setting leaves both as they were.
            ApplySourceDatabaseSetting(value);
            OnPropertyChanged(nameof(SelectedSourceDatabaseText));
            OnCopySettingsChanged();
            _ = RefreshSourceEntityAvailabilityAsync();
        }
    }

    public DatabaseSetting SelectedTargetDatabase
    {
        get => selectedTargetDatabase;
        set
        {
            if (!SetProperty(ref selectedTargetDatabase, value)) return;

            ApplyTargetDatabaseSetting(value);
            OnPropertyChanged(nameof(SelectedTargetDatabaseText));
            OnCopySettingsChanged();
        }
    }

    public string SelectedSourceDatabaseText => FormatDatabaseSetting(SelectedSourceDatabase);
    public string SelectedTargetDatabaseText => FormatDatabaseSetting(SelectedTargetDatabase);

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // Reloads the list on every initialisation, so repeated calls do not duplicate entries.
        DatabaseSettings.Clear();
        foreach (var item in HostManager.GetAllDatabaseSettings())
        {
            DatabaseSettings.Add(item);
        }

        // The current database becomes the default target.
        var targetDatabaseSettings = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
        if (targetDatabaseSettings is null)
        {
            // Without a current setting, nothing is selected and no log entry is written; the user
            // has to enter the connections by hand.
            StatusMessage = L["DatabaseCopy_StatusEnterConnectionInfo"];
            return;
        }

        // Prefers the matching entry from DatabaseSettings, so the selected item is one of the
        // list's own objects; otherwise the looked-up setting object is used directly.
        SelectedTargetDatabase = DatabaseSettings.FirstOrDefault(x => x.name == targetDatabaseSettings.name) ??
                                 targetDatabaseSettings;
        // The source defaults to the first setting with a different name. This is null when the
        // current database is the only one, which leaves the source fields empty.
        SelectedSourceDatabase = DatabaseSettings.FirstOrDefault(x => x.name != targetDatabaseSettings.name);
        StatusMessage = L["DatabaseCopy_StatusEnterConnectionInfo"];
        AddLog(StatusMessage);
        OnCopySettingsChanged();
    }

    public override bool CanClose()
    {
        // Keeps the window open for as long as a copy runs.
        return base.CanClose() && !IsWorking;
    }

    public override async Task OnClose()
    {
        if (IsWorking)
        {
            // Only warns and returns, so the base close logic never runs during a copy.
            OnNotify(L["DatabaseCopy_StatusInProgress"], MessageTypes.Warning);
            return;
        }

        await base.OnClose();
    }

    private bool CanCopyCommand(object arg)
    {
        // At least one entity must be both selected and present in the source; entities that are
        // selected but absent in the source do not count.
        return !IsWorking &&
               !string.IsNullOrWhiteSpace(SourceConnectionString) &&
               !string.IsNullOrWhiteSpace(TargetConnectionString) &&
               Entities.Count(x => x.IsSelected && x.ExistsInSource) > 0 &&
               BatchSize > 0;
    }

    private async Task OnCopyCommand(object arg)
    {
        // Blocks the run, not just warns, when the target will be cleared and a selected entity
        // has unselected direct parents.
        var missingDependencies = GetMissingDependencies().ToList();
        if (missingDependencies.Count > 0)
        {
            StatusMessage = string.Format(
                L["DatabaseCopy_StatusMissingDependencies"],
                string.Join(", ", missingDependencies.Select(GetEntityDisplayName)));
            AddLog(StatusMessage);
            OnNotify(StatusMessage, MessageTypes.Warning);
            return;
        }

        // The dialog shows CopySummaryText; any answer other than Yes stops here before anything
        // changes.
        if (Msg.Confirm(
                L["DatabaseCopy_ConfirmTitle"],
                string.Format(L["DatabaseCopy_ConfirmMessage"], CopySummaryText),
                true) != MessageBoxResult.Yes)
        {
            StatusMessage = L["DatabaseCopy_StatusNotStartedByUser"];
            AddLog(StatusMessage);
            return;
        }

        IsWorking = true;
        IsLoading = true;
        // Entries from earlier actions are discarded, so saved or copied logs reflect only this
        // run.
        Logs.Clear();
        OnPropertyChanged(nameof(LogsText));
        RefreshCommandStates();
        CopiedCount = 0;
        TotalCount = 0;
        CurrentEntityName = string.Empty;
        foreach (var item in Entities)
        {
            item.ResetProgress();
        }

        StatusMessage = L["DatabaseCopy_StatusStarted"];
        AddLog(StatusMessage);
        cancellationTokenSource = new CancellationTokenSource();

        // Finds the entity row by case-insensitive name. A row counts as complete only when the
        // copied count reaches the total and the total is above zero, so an empty table reported
        // as 0/0 is never marked complete, while 500/500 is.
        EventHandler<DatabaseCopyProgressEventArgs> progressHandler = (_, e) =>
        {
            CurrentEntityName = e.EntityName;
            CopiedCount = e.CopiedCount;
            TotalCount = e.TotalCount;
            StatusMessage = $"{e.EntityName}: {e.CopiedCount}/{e.TotalCount}";
            AddLog(StatusMessage);

            var entity = Entities.FirstOrDefault(x => string.Equals(x.EntityName, e.EntityName, StringComparison.OrdinalIgnoreCase));
            if (entity is not null)
            {
                entity.CopiedCount = e.CopiedCount;
                entity.TotalCount = e.TotalCount;
                entity.IsComplete = e.CopiedCount >= e.TotalCount && e.TotalCount > 0;
            }
        };
        // Service errors are only logged here; whether the run continues is decided by the
        // service.
        EventHandler<DatabaseCopyErrorEventArgs> errorHandler = (_, e) => AddLog("[HATA] " + e.Message);

        try
        {
            // Subscribed inside try so the finally block removes the handlers even after a
            // failure; otherwise a later run on this view model would receive each event twice.
            _databaseCopierService.ProgressChanged += progressHandler;
            _databaseCopierService.ErrorOccurred += errorHandler;

            await _databaseCopierService.CopyAsync(
                new DatabaseCopyOptions
                {
                    SourceProvider = SourceProvider,
                    SourceConnectionString = SourceConnectionString,
                    TargetProvider = TargetProvider,
                    TargetConnectionString = TargetConnectionString,
                    RecreateTargetDatabase = RecreateTargetDatabase,
                    ClearTargetDataBeforeCopy = ClearTargetDataBeforeCopy,
                    SelectedEntityNames = Entities
                        .Where(x => x.IsSelected && x.ExistsInSource)
                        .Select(x => x.EntityName)
                        .ToArray(),
                    BatchSize = BatchSize
                },
                cancellationTokenSource.Token);

            // Reinitialised only after a successful copy; cancellation and failure skip it.
            await DynamicCache.Instance.InitAsync();

            StatusMessage = L["DatabaseCopy_StatusCompleted"];
            AddLog(StatusMessage);
            OnNotify(StatusMessage, MessageTypes.Success);
        }
        catch (OperationCanceledException)
        {
            StatusMessage = L["DatabaseCopy_StatusCanceled"];
            AddLog(StatusMessage);
            OnNotify(StatusMessage, MessageTypes.Warning);
        }
        catch (Exception ex)
        {
            StatusMessage = ex.Message;
            AddLog("[HATA] " + ex.Message);
            // Only one level of inner exception is logged.
            if (ex.InnerException != null)
            {
                AddLog("  --> " + ex.InnerException.Message);
            }

            OnNotify(ex.Message, MessageTypes.Error);
        }
        finally
        {
            _databaseCopierService.ProgressChanged -= progressHandler;
            _databaseCopierService.ErrorOccurred -= errorHandler;
            // Disposed and set to null so CanCancelCommand returns false and the next run creates
            // a fresh source.
            cancellationTokenSource?.Dispose();
            cancellationTokenSource = null;
            IsLoading = false;
            // Cleared last; the change refreshes command states so the controls become usable
            // again. The source availability is not re-read after the copy.
            IsWorking = false;
        }
    }

    private bool CanCancelCommand(object arg)
    {
        // Returns false once cancellation has been requested, so cancel cannot be triggered twice
        // while the copy unwinds.
        return IsWorking && cancellationTokenSource != null && !cancellationTokenSource.IsCancellationRequested;
    }

    private Task OnCancelCommand(object arg)
    {
        // Only signals the token; the copy stops when the service observes it, and the outcome is
        // reported by OnCopyCommand's catch block.
        cancellationTokenSource?.Cancel();
        StatusMessage = L["DatabaseCopy_StatusCancelRequested"];
        AddLog(StatusMessage);
        return Task.CompletedTask;
    }

    private bool CanSaveLogsCommand(object arg)
    {
        // Saving is disabled during a copy, while copying the logs to the clipboard stays
        // available.
        return !IsWorking && Logs.Count > 0;
    }

    private bool CanCopyLogsCommand(object arg)
    {
        return Logs.Count > 0;
    }

    private async Task OnSaveLogsCommand(object arg)
    {
        var dialog = new SaveFileDialog
        {
            Filter = "Log Files (*.log)|*.log|Text Files (*.txt)|*.txt|All Files (*.*)|*.*",
            DefaultExt = ".log",
            FileName = $"DatabaseCopy-{DateTime.Now:yyyyMMdd-HHmmss}.log"
        };

        if (dialog.ShowDialog() != true)
        {
            return;
        }

        try
        {
            // Writes the log lines as they are at this moment; the "saved" entry added next is not
            // part of the file. An existing file at the chosen path is overwritten.
            await File.WriteAllLinesAsync(dialog.FileName, Logs);
            StatusMessage = string.Format(L["DatabaseCopy_StatusLogSaved"], dialog.FileName);
            AddLog(StatusMessage);
            OnNotify(StatusMessage, MessageTypes.Success);
            RefreshCommandStates();
        }
        catch (Exception ex)
        {
            StatusMessage = ex.Message;
            AddLog(string.Format(L["DatabaseCopy_StatusLogSaveError"], ex.Message));
            OnNotify(ex.Message, MessageTypes.Error);
        }
    }

    private Task OnCopyLogsCommand(object arg)
    {
        try
        {
            // Copies the joined log text; any failure while using the clipboard is caught and
            // logged below.
            Clipboard.SetText(LogsText);
            StatusMessage = L["DatabaseCopy_StatusLogsCopied"];
            AddLog(StatusMessage);
            OnNotify(StatusMessage, MessageTypes.Success);
        }
        catch (Exception ex)
        {
            StatusMessage = ex.Message;
            AddLog(string.Format(L["DatabaseCopy_StatusLogCopyError"], ex.Message));
            OnNotify(ex.Message, MessageTypes.Error);
        }

        return Task.CompletedTask;
    }

    private bool CanTestSourceConnectionCommand(object arg)
    {
        return !IsWorking && !string.IsNullOrWhiteSpace(SourceConnectionString);
    }

    private async Task OnTestSourceConnectionCommand(object arg)
    {
        // The label is passed into the formatted status messages.
        await TestConnectionAsync(SourceProvider, SourceConnectionString, "Kaynak");
        // The table list is re-read even when the connection test failed; a read failure is logged
        // by the refresh itself.
        await RefreshSourceEntityAvailabilityAsync();
    }

    private bool CanTestTargetConnectionCommand(object arg)
    {
        return !IsWorking && !string.IsNullOrWhiteSpace(TargetConnectionString);
    }

    private async Task OnTestTargetConnectionCommand(object arg)
    {
        await TestConnectionAsync(TargetProvider, TargetConnectionString, "Hedef");
    }

    private bool CanSwapCommand() => !IsWorking;
    /// <summary>
    /// Editing requires at least one entity definition and no copy in progress.
    /// </summary>
    private bool CanEditEntitySelection() => !IsWorking && Entities.Count > 0;

    /// <summary>
    /// Selects entities that are absent from the source as well; CopyCommand skips those.
    /// </summary>
    private void OnSelectAllEntitiesCommand()
    {
        foreach (var entity in Entities)
        {
            entity.IsSelected = true;
        }

        OnSelectionChanged();
    }

    private void OnClearEntitySelectionCommand()
    {
        foreach (var entity in Entities)
        {
            entity.IsSelected = false;
        }

        OnSelectionChanged();
    }

    private void OnSelectRequiredDependenciesCommand()
    {
        // Selects only the currently missing direct parents, and only when the target will be
        // cleared; deeper chains need repeated runs. An entity absent from the source can be
        // selected this way: it satisfies the check but is left out of the copy.
        foreach (var dependency in GetMissingDependencies())
        {
            var entity = Entities.FirstOrDefault(x =>
                string.Equals(x.EntityName, dependency, StringComparison.OrdinalIgnoreCase));
            if (entity is not null)
            {
                entity.IsSelected = true;
            }
        }

        OnSelectionChanged();
    }

    private void OnSelectBaseEntitiesCommand()
    {
        var transactionEntityNames = GetTransactionEntityNames();
        foreach (var entity in Entities)
        {
            // The entity list is every entity not in the transaction list, matched
            // case-sensitively and regardless of ExistsInSource.
            entity.IsSelected = !transactionEntityNames.Contains(entity.EntityName);
        }

        OnSelectionChanged();
    }

    private void OnSelectTransactionEntitiesCommand()
    {
        var transactionEntityNames = GetTransactionEntityNames();
        foreach (var entity in Entities)
        {
            entity.IsSelected = transactionEntityNames.Contains(entity.EntityName);
        }

        OnSelectionChanged();
    }

    private void OnSwapCommand()
    {
        var sourceDatabase = SelectedSourceDatabase;
        SelectedSourceDatabase = SelectedTargetDatabase;
        SelectedTargetDatabase = sourceDatabase;

        var sourceProviderValue = SourceProvider;
        SourceProvider = TargetProvider;
        TargetProvider = sourceProviderValue;

        var sourceConnection = SourceConnectionString;
        SourceConnectionString = TargetConnectionString;
        TargetConnectionString = sourceConnection;

        OnPropertyChanged(nameof(CopySummaryText));
    }

    private void ApplySourceDatabaseSetting(DatabaseSetting databaseSetting)
    {
        // A null setting (for example a cleared selection) leaves the current provider and
        // connection string in place.
        if (databaseSetting is null) return;

        SourceProvider = MapProviderName(databaseSetting.providerName);
        SourceConnectionString = ResolveConnectionString(databaseSetting);
    }

    private async Task RefreshSourceEntityAvailabilityAsync()
    {
        // Does nothing during a copy, without a source string, or when no entity definitions
        // exist.
        if (IsWorking || string.IsNullOrWhiteSpace(SourceConnectionString) || Entities.Count == 0)
        {
            return;
        }

        try
        {
            var tableNames = await GetTableNamesAsync(SourceProvider, SourceConnectionString);
            foreach (var item in Entities)
            {
                // The table set ignores case, so a table named customers matches the entity
                // Customers.
                var existsInSource = tableNames.Contains(item.EntityName);
                item.ExistsInSource = existsInSource;
                // Discards any manual choices: every entity found in the source becomes selected
                // and every missing one is deselected. Each change raises OnSelectionChanged
                // through the item's handler.
                if (!existsInSource)
                {
                    item.IsSelected = false;
                }
                else
                {
                    item.IsSelected = true;
                }
            }
        }
        catch (Exception ex)
        {
            // On failure the ExistsInSource flags and selections keep their previous values.
            AddLog("Kaynak veritabanı tablo listesi okunamadı: " + ex.Message);
        }
        finally
        {
            // Raised in every case so the counts and the summary reflect whatever state the
            // entities are now in.
            OnSelectionChanged();
        }
    }

    /// <summary>
    /// Each branch opens its own connection and reads table names from the provider's catalog. SQL
    /// Server returns base tables from every schema, PostgreSQL only from the public schema, and
    /// SQLite every table entry in sqlite_master. Any other provider returns an empty set, which
    /// marks every entity as absent.
    /// </summary>
    private static async Task<HashSet<string>> GetTableNamesAsync(DatabaseProviderType provider, string connectionString)
    {
        var result = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        switch (provider)
        {
            case DatabaseProviderType.SqlServer:
                await using (var conn = new SqlConnection(connectionString))
                {
                    await conn.OpenAsync();
                    await using var cmd = conn.CreateCommand();
                    cmd.CommandText = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE='BASE TABLE'";
                    await using var reader = await cmd.ExecuteReaderAsync();
                    while (await reader.ReadAsync())
                    {
                        result.Add(reader.GetString(0));
                    }
                }
                break;
            case DatabaseProviderType.PostgreSql:
                await using (var conn = new NpgsqlConnection(connectionString))
                {
                    await conn.OpenAsync();
                    await using var cmd = conn.CreateCommand();
                    cmd.CommandText = "SELECT tablename FROM pg_catalog.pg_tables WHERE schemaname = 'public'";
                    await using var reader = await cmd.ExecuteReaderAsync();
                    while (await reader.ReadAsync())
                    {
                        result.Add(reader.GetString(0));
                    }
                }
                break;
            case DatabaseProviderType.Sqlite:
                await using (var conn = new SqliteConnection(connectionString))
                {
                    await conn.OpenAsync();
                    await using var cmd = conn.CreateCommand();
                    cmd.CommandText = "SELECT name FROM sqlite_master WHERE type='table'";
                    await using var reader = await cmd.ExecuteReaderAsync();
                    while (await reader.ReadAsync())
                    {
                        result.Add(reader.GetString(0));
                    }
                }
                break;
        }

        return result;
    }

    private void ApplyTargetDatabaseSetting(DatabaseSetting databaseSetting)
    {
        if (databaseSetting is null) return;

        TargetProvider = MapProviderName(databaseSetting.providerName);
        TargetConnectionString = ResolveConnectionString(databaseSetting);
    }

    private string ResolveConnectionString(DatabaseSetting databaseSetting)
    {
        // A connection string stored on the setting takes priority; otherwise the
        // ConnectionStrings entry named after the setting is read from configuration.
        var connectionString = string.IsNullOrWhiteSpace(databaseSetting?.connectionString)
            ? _configuration.GetConnectionString(databaseSetting?.name)
            : databaseSetting.connectionString;

        // Only SQLite strings are rewritten; every other provider gets the string unchanged.
        if (MapProviderName(databaseSetting?.providerName) != DatabaseProviderType.Sqlite)
        {
            return connectionString;
        }

        return ResolveSqliteDataSourcePath(connectionString);
    }

    /// <summary>
    /// Turns a relative SQLite data source into an absolute one under the application's local path.
    /// For example, a data source of data/app.db becomes LocalPath combined with data/app.db, and
    /// the string is rebuilt by the builder. Empty strings, in-memory databases, rooted paths, or a
    /// missing IAppInfo service return the input unchanged.
    /// </summary>
    private static string ResolveSqliteDataSourcePath(string connectionString)
    {
        if (string.IsNullOrWhiteSpace(connectionString))
        {
            return connectionString;
        }

        var builder = new SqliteConnectionStringBuilder(connectionString);
        var dataSource = builder.DataSource;

        if (string.IsNullOrWhiteSpace(dataSource) ||
            dataSource == ":memory:" ||
            Path.IsPathRooted(dataSource))
        {
            return connectionString;
        }

        var appInfo = HostManager.GetService<IAppInfo>();
        if (appInfo is null)
        {
            return connectionString;
        }

        builder.DataSource = Path.Combine(appInfo.LocalPath, dataSource);
        return builder.ToString();
    }

    /// <summary>
    /// Builds a temporary context for the provider and asks whether it can connect. A false result
    /// is reported as a warning and an exception as an error. IsLoading is reset in the finally
    /// block in every case.
    /// </summary>
    private async Task TestConnectionAsync(DatabaseProviderType provider, string connectionString, string connectionName)
    {
        IsLoading = true;
        try
        {
            await using var context = CreateDbContext(provider, connectionString);
            var canConnect = await context.Database.CanConnectAsync();

            StatusMessage = canConnect
                ? string.Format(L["DatabaseCopy_StatusConnectionSuccess"], connectionName)
                : string.Format(L["DatabaseCopy_StatusConnectionFailed"], connectionName);
            AddLog(StatusMessage);
            OnNotify(StatusMessage, canConnect ? MessageTypes.Success : MessageTypes.Warning);
        }
        catch (Exception ex)
        {
            StatusMessage = ex.Message;
            AddLog(string.Format(L["DatabaseCopy_StatusConnectionError"], connectionName, ex.Message));
            OnNotify(ex.Message, MessageTypes.Error);
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Wraps the connection string in a GenericDbContext configured for the matching Entity
    /// Framework Core provider; the caller owns and disposes it.
    /// </summary>
    private static DbContext CreateDbContext(DatabaseProviderType provider, string connectionString)
    {
        return provider switch
        {
            DatabaseProviderType.SqlServer => new GenericDbContext(
                new DbContextOptionsBuilder<GenericDbContext>()
                    .UseSqlServer(connectionString)
                    .Options),
            DatabaseProviderType.Sqlite => new GenericDbContext(
                new DbContextOptionsBuilder<GenericDbContext>()
                    .UseSqlite(connectionString)
                    .Options),
            DatabaseProviderType.PostgreSql => new GenericDbContext(
                new DbContextOptionsBuilder<GenericDbContext>()
                    .UseNpgsql(connectionString)
                    .Options),
            _ => throw new NotSupportedException($"Unsupported provider type: {provider}")
        };
    }

    private void AddLog(string message)
    {
        // Blank messages are dropped; this is what lets callers pass StatusMessage without
        // checking it first.
        if (string.IsNullOrWhiteSpace(message)) return;
        if (Logs.Count > 0 && string.Equals(Logs[^1], message, StringComparison.Ordinal)) return;

        // Each entry is prefixed with the local time as HH:mm:ss. Refreshing the command states
        // matters because the number of log entries gates SaveLogsCommand and CopyLogsCommand.
        Logs.Add($"{DateTime.Now:HH:mm:ss} - {message}");
        OnPropertyChanged(nameof(LogsText));
        RefreshCommandStates();
    }

    private void InitializeEntities()
    {
        Entities.Clear();

        // Entities are sorted by name ignoring case; the display name falls back to the raw entity
        // name.
        foreach (var entity in _databaseCopierService.GetEntityDefinitions()
                     .OrderBy(x => x.EntityName, StringComparer.OrdinalIgnoreCase))
        {
            AddEntity(entity.EntityName, GetEntityDisplayName(entity.EntityName));
        }
    }

    private void AddEntity(string entityName, string displayName)
    {
        var item = new DatabaseCopyEntityItem(entityName, displayName);
        // Subscribes to each row so that toggling a single checkbox refreshes the counts, the
        // summary and the command states.
        item.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(DatabaseCopyEntityItem.IsSelected))
            {
                OnSelectionChanged();
            }
        };
        Entities.Add(item);
    }

    private void OnSelectionChanged()
    {
        // Raises the selection counts, then every copy-setting-dependent property as well, because
        // the summary and the dependency warning depend on the selection.
        OnPropertyChanged(nameof(SelectedEntityCount));
        OnPropertyChanged(nameof(SelectedEntityCountText));
        OnCopySettingsChanged();
    }

    private void OnCopySettingsChanged()
    {
        // These values are computed on read, so they must be raised explicitly after any input
        // changes.
        OnPropertyChanged(nameof(TargetWillBeCleared));
        OnPropertyChanged(nameof(CanEditClearTargetDataBeforeCopy));
        OnPropertyChanged(nameof(DependencyWarningText));
        OnPropertyChanged(nameof(CopySummaryText));
        RefreshCommandStates();
    }

    private IEnumerable<string> GetMissingDependencies()
    {
        if (!TargetWillBeCleared)
        {
            return [];
        }

        // Selected names go into a case-insensitive set, so checks against parent names ignore
        // case.
        var selected = Entities
            .Where(x => x.IsSelected)
            .Select(x => x.EntityName)
            .ToHashSet(StringComparer.OrdinalIgnoreCase);

        // Worked example: with Installments and InstallmentCaseTransactions selected, Installments
        // needs InstallmentPlans (missing) and InstallmentCaseTransactions needs Installments
        // (selected), so the result is just InstallmentPlans. The result is distinct and sorted,
        // and enumeration is deferred, so callers materialise it.
        return selected
            .Where(EntityDependencies.ContainsKey)
            .SelectMany(x => EntityDependencies[x])
            .Where(x => !selected.Contains(x))
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .OrderBy(x => x, StringComparer.OrdinalIgnoreCase);
    }

    private string BuildDependencyWarningText()
    {
        // Returns an empty string when nothing is missing, so BuildCopySummaryText appends no
        // warning line.
        var missingDependencies = GetMissingDependencies().ToList();
        if (missingDependencies.Count == 0)
        {
            return string.Empty;
        }

        return string.Format(
            L["DatabaseCopy_MissingDependencies"],
            string.Join(", ", missingDependencies.Select(GetEntityDisplayName)));
    }

    /// <summary>
    /// Returns a new array on each call; callers use Contains on it, which compares names
    /// case-sensitively.
    /// </summary>
    private static string[] GetTransactionEntityNames()
    {
        return
        [
            "InstallmentPromissoryNoteParameters",
            "InstallmentCaseTransactions",
            "BulkShortMessageBatches",
            "BulkShortMessageItems",
            "CaseTransactions",
            "CustomerTransactions",
            "StockTransactions",
            "StockTransactionDetails"
        ];
    }

    private string BuildCopySummaryText()
    {
        // Falls back to the provider name when no stored setting is selected, for example after
        // typing a connection string by hand.
        var sourceText = string.IsNullOrWhiteSpace(SelectedSourceDatabaseText)
            ? SourceProvider.ToString()
            : SelectedSourceDatabaseText;
        var targetText = string.IsNullOrWhiteSpace(SelectedTargetDatabaseText)
            ? TargetProvider.ToString()
            : SelectedTargetDatabaseText;
        var recreateText = RecreateTargetDatabase ? "Evet" : "Hayır";
        var clearText = ClearTargetDataBeforeCopy ? "Evet" : "Hayır";
        var warningText = DependencyWarningText;

        var selectedTables = Entities
            .Where(x => x.IsSelected)
            .Select(x => x.DisplayName)
            .ToList();

        // Lists up to six display names; with nine selected, the first six are shown and the
        // remaining count of 3 is passed into the DatabaseCopy_SummaryAndMore format.
        var selectedTablesText = selectedTables.Count == 0
            ? L["DatabaseCopy_SummaryNone"]
            : selectedTables.Count <= 6
                ? string.Join(", ", selectedTables)
                : string.Format(
                    L["DatabaseCopy_SummaryAndMore"],
                    string.Join(", ", selectedTables.Take(6)),
                    selectedTables.Count - 6);

        return string.Join(
            "\n",
            string.Format(L["DatabaseCopy_SummarySource"], sourceText),
            string.Format(L["DatabaseCopy_SummaryTarget"], targetText),
            string.Format(L["DatabaseCopy_SummarySelectedEntityCount"], SelectedEntityCount),
            string.Format(L["DatabaseCopy_SummarySelectedTables"], selectedTablesText),
            string.Format(L["DatabaseCopy_SummaryRecreateTarget"], recreateText),
            string.Format(L["DatabaseCopy_SummaryClearTarget"], clearText),
            string.Format(L["DatabaseCopy_SummaryBatchSize"], BatchSize)) +
               (string.IsNullOrWhiteSpace(warningText) ? string.Empty : "\n" + warningText);
    }

    private static void RefreshCommandStates()
    {
        // Asks WPF to re-evaluate CanExecute for commands tied to CommandManager, which picks up
        // every Can* predicate above.
        CommandManager.InvalidateRequerySuggested();
    }

    private string GetEntityDisplayName(string entityName)
    {
        var resourceKey = "DatabaseCopyEntity_" + entityName;
        var value = L[resourceKey];

        // The key is DatabaseCopyEntity_ plus the entity name. When the lookup returns the key
        // itself, the raw name is used, so Banks with no entry displays as Banks.
        return string.Equals(value, resourceKey, StringComparison.Ordinal) ? entityName : value;
    }

    private static string FormatDatabaseSetting(DatabaseSetting databaseSetting)
    {
        if (databaseSetting is null) return string.Empty;

        // Produces "name - description", or just the name when the description is blank.
        return string.IsNullOrWhiteSpace(databaseSetting.description)
            ? databaseSetting.name
            : databaseSetting.name + " - " + databaseSetting.description;
    }

    private static DatabaseProviderType MapProviderName(string providerName)
    {
        // Unknown and null provider names both fall through to SqlServer.
        return providerName switch
        {
            "MsSql" => DatabaseProviderType.SqlServer,
            "Sqlite" => DatabaseProviderType.Sqlite,
            "Npgsql" => DatabaseProviderType.PostgreSql,
            _ => DatabaseProviderType.SqlServer
        };
    }
}
