/*
 * Drives a dialog that imports an EvPos SQL Server database into the application's current target
 * database. InitializeAsync reads the target settings from HostManager and runs setup for the
 * matching provider. It then builds a SQL Server connection editor whose events keep
 * SourceConnectionString and IsConnected in step, and re-run the connect command when the chosen
 * database changes. The connection state and the product images folder check feed the guards of
 * the connect and migrate commands. Progress events carry a category name and are routed to one of
 * fifteen ProgressViewModel instances that the view binds to.
 */
using Autofac;
using DevExpress.Mvvm;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.SqlServer;
using Obmerio.EntityFrameworkCore.SqlServer.Raw;
using Obmerio.EntityFrameworkCore.SqlServer.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.Application.Contracts.ImportDatabases;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System.Collections.ObjectModel;
using System.IO;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Wpf.ViewModels;

public partial class ImportDatabaseFromEvPosViewModel : SimpleViewModel
{
    /// <summary>
    /// Stays null until InitializeAsync creates the editor, so anything reading SqlServerSettings
    /// earlier gets null.
    /// </summary>
    private SqlServerConnectionEditorViewModel sqlServerSettings;
    private DbTypes sourceDbType;
    private bool isWorking;
    private string productImagesFolder;
    private string productImagesFolderMessage;
    private bool productImagesFolderIsValid;
    private ObservableCollection<SqlServerTableInfo> tables;
    private bool isConnected;
    private string sourceConnectionString;
    private string targetProviderName;
    private string targetDatabaseName;
    private string targetDescription;
    private string targetConnectionString;
    private string targetDbName;

    /// <summary>
    /// Resolved from HostManager on every access rather than cached in a field.
    /// </summary>
    private IConfiguration _configuration => HostManager.GetRequiredService<IConfiguration>();
    private IAppInfo appInfo => HostManager.GetRequiredService<IAppInfo>();
    public ImportDatabaseFromEvPosViewModel()
    {
        // Each command pairs an async handler with a guard method: connecting needs a source
        // string and no current connection, and migrating needs a connection, a valid images
        // folder and no work in progress.
        ConnectDatabaseCommand = new AsyncCommand<object>(OnConnectDatabaseCommand, CanConnectDatabaseCommand);
        MigrateCommand = new AsyncCommand<object>(OnMigrateCommand, CanMigrateCommand);

        TitleResourceKey = "ImportDatabaseFromEvPosTitle";
        SimpleDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 600, Width = 760 };

        #region Progress
        // All progress models share the localizer L, and OnProgressEvent later updates them by
        // category name.
        CustomerProgress = new ProgressViewModel(L);
        CustomerTransactionProgress = new ProgressViewModel(L);
        ProductProgress = new ProgressViewModel(L);
        ProductGroupProgress = new ProgressViewModel(L);
        ReminderProgress = new ProgressViewModel(L);
        NoteProgress = new ProgressViewModel(L);
        ContactProgress = new ProgressViewModel(L);
        CaseTransactionGroupProgress = new ProgressViewModel(L);
        CaseTransactionProgress = new ProgressViewModel(L);
        CaseDefinitionProgress = new ProgressViewModel(L);
        UserProgress = new ProgressViewModel(L);
        AdjustmentProgress = new ProgressViewModel(L);
        StockTransactionProgress = new ProgressViewModel(L);
        StockTransactionDetailProgress = new ProgressViewModel(L);
        ProductImagesProgress = new ProgressViewModel(L);
        #endregion Progress
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // With the null-conditional reads, a missing setting leaves the provider, name and
        // description null, and the connection string then comes from configuration.
        var databaseSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
        // An empty or null connectionString in the setting falls back to the configuration lookup;
        // a non-empty one is used as is.
        targetConnectionString = string.IsNullOrEmpty(databaseSetting?.connectionString) ? _configuration.GetConnectionString(TargetDatabaseName) : databaseSetting.connectionString;
        targetProviderName = databaseSetting?.providerName;
        targetDatabaseName = databaseSetting?.name;
        targetDescription = databaseSetting?.description;

        // Provider names are compared exactly and case-sensitively, so any other value, including
        // null, runs no target setup at all.
        if (TargetProviderName == "MsSql")
        {
            await InitSqlServerTarget();
        }
        else if (TargetProviderName == "Sqlite")
        {
            await InitSqliteTarget();
        }
        else if (TargetProviderName == "Npgsql")
        {
            await InitPostgreSqlServerTarget();
        }


        // The editor is built and initialized before its events are hooked, so initialization
        // itself does not fire these handlers.
        sqlServerSettings = new SqlServerConnectionEditorViewModel
        {
            TitleResourceKey = "SourceDatabaseSettings"
        };
        await SqlServerSettings.InitializeAsync();

        // Clearing the source string makes CanConnectDatabaseCommand return false until a database
        // is chosen again.
        SqlServerSettings.Disconnected += (s, e) =>
        { SourceConnectionString = string.Empty; };
        SqlServerSettings.DatabaseChanged += (s, e) =>
        {
            // IsConnected is reset before Execute because the connect guard rejects an existing
            // connection; without the reset, switching databases would not reconnect.
            SourceConnectionString = SqlServerSettings.Model.ConnectionString;
            IsConnected = false;
            ConnectDatabaseCommand.Execute(null);
        };

        // The target fields above were assigned directly, bypassing the setters, so notifications
        // are raised here for the bindings. TargetDatabaseNameText is computed and has no setter,
        // so it is included as well.
        OnPropertyChanged(nameof(SqlServerSettings));
        OnPropertyChanged(nameof(TargetProviderName));
        OnPropertyChanged(nameof(TargetDatabaseName));
        OnPropertyChanged(nameof(TargetDescription));
        OnPropertyChanged(nameof(TargetDatabaseNameText));
    }

    public string TargetProviderName
    {
        get { return targetProviderName; }
        set { SetProperty(ref targetProviderName, value, nameof(TargetProviderName)); }
    }

    public string TargetDatabaseName
    {
        get { return targetDatabaseName; }
        set { SetProperty(ref targetDatabaseName, value, nameof(TargetDatabaseName)); }
    }

    public string TargetDescription
    {
        get { return targetDescription; }
        set { SetProperty(ref targetDescription, value, nameof(TargetDescription)); }
    }

    public string TargetDatabaseNameText
    {
        // For example, name "Shop" with provider "Sqlite" yields "Shop (Sqlite)"; null parts show
        // as empty text, giving " ()".
        get { return $"{TargetDatabaseName} ({TargetProviderName})"; }
    }

    public SqlServerConnectionEditorViewModel SqlServerSettings
    {
        get => sqlServerSettings;
        set => SetProperty(ref sqlServerSettings, value, nameof(SqlServerSettings));
    }
    public bool IsWorking
    {
        get => isWorking;
        set => SetProperty(ref isWorking, value, nameof(IsWorking));
    }
    /// <summary>
    /// Plain field-backed property: setting it raises no change notification, and the guards read
    /// it directly.
    /// </summary>
    public string SourceConnectionString { get => sourceConnectionString; set => sourceConnectionString = value; }
    public DbTypes SourceDbType { get => sourceDbType; set => SetProperty(ref sourceDbType, value, nameof(SourceDbType)); }
    public bool IsConnected { get => isConnected; set => SetProperty(ref isConnected, value, nameof(IsConnected)); }

    public string ProductImagesFolder
    {
        get => productImagesFolder;
        set
        {
            // The folder is re-validated after every assignment, including when the same value is
            // set again.
            SetProperty(ref productImagesFolder, value, nameof(ProductImagesFolder));
            CheckProductImagesFolder();
        }
    }
    public string ProductImagesFolderMessage { get => productImagesFolderMessage; set => SetProperty(ref productImagesFolderMessage, value, nameof(ProductImagesFolderMessage)); }
    private bool ProductImagesFolderIsValid { get => productImagesFolderIsValid; set => SetProperty(ref productImagesFolderIsValid, value, nameof(ProductImagesFolderIsValid)); }
    /// <summary>
    /// Validity is reset first so that every failing branch leaves the flag false. The checks run
    /// in order: empty path, then missing directory, then no files. Each check sets its own
    /// localized message.
    /// </summary>
    private void CheckProductImagesFolder()
    {
        ProductImagesFolderIsValid = false;
        if (!string.IsNullOrEmpty(ProductImagesFolder))
        {
            if (Directory.Exists(ProductImagesFolder))
            {
                // EnumerateFiles with no pattern lists only the folder's top level, so files in
                // subfolders are not counted.
                var files = Directory.EnumerateFiles(ProductImagesFolder);
                if (files != null)
                {
                    var fileCount = files.Count();
                    if (fileCount > 0)
                    {
                        // For example, 42 files gives the count message formatted with 42, sets
                        // the image progress maximum to 42, and marks the folder valid.
                        ProductImagesFolderMessage = string.Format(L["ProductImagesFolderFileCountMessage"], fileCount);
                        ProductImagesProgress.MaxValue = fileCount;
                        ProductImagesFolderIsValid = true;
                    }
                    else
                        ProductImagesFolderMessage = L["ProductImagesFolderIsEmptyMessage"];
                }
                else
                    ProductImagesFolderMessage = L["ProductImagesFolderIsEmptyMessage"];
            }
            else
                ProductImagesFolderMessage = L["ProductImagesFolderNotExistsMessage"];
        }
        else
            ProductImagesFolderMessage = L["ProductImagesFolderNotSelected"];
    }

    public ObservableCollection<SqlServerTableInfo> Tables
    {
        get => tables;
        set => SetProperty(ref tables, value, nameof(Tables));
    }

    public IAsyncCommand UnloadDatabasesCommand { get; }
    public IAsyncCommand LoadDatabasesCommand { get; }
    public IAsyncCommand ConnectDatabaseCommand { get; }
    public IAsyncCommand MigrateCommand { get; }

    #region Progress
    public ProgressViewModel CustomerProgress { get; set; }
    public ProgressViewModel CustomerTransactionProgress { get; set; }
    public ProgressViewModel ProductProgress { get; set; }
    public ProgressViewModel ProductGroupProgress { get; set; }
    public ProgressViewModel ReminderProgress { get; set; }
    public ProgressViewModel NoteProgress { get; set; }
    public ProgressViewModel ContactProgress { get; set; }
    public ProgressViewModel CaseTransactionGroupProgress { get; set; }
    public ProgressViewModel CaseTransactionProgress { get; set; }
    public ProgressViewModel CaseDefinitionProgress { get; set; }
    public ProgressViewModel UserProgress { get; set; }
    public ProgressViewModel AdjustmentProgress { get; set; }
    public ProgressViewModel StockTransactionProgress { get; set; }
    public ProgressViewModel StockTransactionDetailProgress { get; set; }
    public ProgressViewModel ProductImagesProgress { get; set; }
    #endregion Progress

    public override bool CanClose()
    {
        // Closing is refused while an import is running, whatever the base class allows.
        return base.CanClose() && !IsWorking;
    }

    public override async Task OnClose()
    {
        if (IsWorking)
        {
            // The warning replaces the close: base.OnClose is skipped, so the dialog stays open.
            Msg.Show(new MessageEventArgs(MessageTypes.Warning, L["OperationInProgressMessage"]));
            return;
        }
        await base.OnClose();
    }

    private bool CanMigrateCommand(object obj)
    {
        // All three conditions must hold; any one of them failing keeps migration disabled.
        return !IsWorking && ProductImagesFolderIsValid && IsConnected;
    }
    private bool CanConnectDatabaseCommand(object obj)
    {
        // Connecting is offered only once a source string exists and no connection is open yet.
        var result = !string.IsNullOrEmpty(SourceConnectionString) && !IsConnected;
        return result;
    }

    public bool IsSourceDatabaseValid
    {
        get
        {
            // The && short-circuits, so the table check runs only after a connection is made.
            var result = IsConnected && ValidateEvPosDb();
            return result;
        }
    }

    public string SourceDatabaseValidationMessage
    {
        get
        {
            // Checks are ordered so that the not-connected message takes priority over the
            // invalid-database message.
            if (!IsConnected)
                return L["NotConnectedToSourceDatabaseMessage"];
            else if (!ValidateEvPosDb())
                return L["SourceDatabaseIsNotValidMessage"];
            else
                return L["SourceDatabaseIsValidMessage"];
        }
    }

    private bool ValidateEvPosDb()
    {
        // All 17 listed tables must be present in Tables; extra tables in the source are ignored.
        var requiredTables = new List<string>
        {
            "AYARLAR",
            "CARI",
            "CARIISLEM",
            "GRIDSETTINGS",
            "HATIRLATMALAR",
            "KASA",
            "KASAISLEM",
            "KASAISLEMGRUBU",
            "KULLANICI",
            "MASALAR",
            "NOTLAR",
            "REHBER",
            "SATICI",
            "STOKISLEM",
            "STOKISLEMDETAY",
            "URUNGRUBU",
            "URUNLER"
        };

        foreach (var table in requiredTables)
            if (!Tables.Any(t => t.TableName.Equals(table, StringComparison.OrdinalIgnoreCase)))
                return false;

        return true;
    }

    private void OnProgressEvent(object sender, ProgressEventArgs e)
    {
        // The switch maps each event name to its progress model; unknown names map to null and are
        // ignored below.
        var progress = e.Name switch
        {
            "Adjustments" => AdjustmentProgress,
            "Customers" => CustomerProgress,
            "CustomerTransactions" => CustomerTransactionProgress,
            "Products" => ProductProgress,
            "ProductGroups" => ProductGroupProgress,
            "Reminders" => ReminderProgress,
            "Notes" => NoteProgress,
            "Contacts" => ContactProgress,
            "CaseTransactionGroups" => CaseTransactionGroupProgress,
            "CaseTransactions" => CaseTransactionProgress,
            "StockTransactions" => StockTransactionProgress,
            "StockTransactionDetails" => StockTransactionDetailProgress,
            "CaseDefinitions" => CaseDefinitionProgress,
            "Users" => UserProgress,
            "ProductImages" => ProductImagesProgress,
            _ => null
        };

        if (progress == null)
            return;

        progress.Value = e.Value;
        // The maximum comes from the event, replacing values set earlier, such as the file count
        // from CheckProductImagesFolder.
        progress.MaxValue = e.MaxValue;
        // Completion means Value equals MaxValue: 50 of 50 is complete, 49 of 50 is not, and 0 of
        // 0 also counts as complete.
        progress.IsComplete = e.Value == e.MaxValue;
    }

    public override void Dispose()
    {
        // Only defers to the base class's disposal.
        base.Dispose();
    }
}
