/*
 * Backs a dialog that backs up the database named in the "Default" connection string to a folder
 * the user picks. The constructor reads that connection string once and pulls the server and
 * database names out of it for display. InitializeAsync then fills the folder from the
 * "SqlServerBackupPath" application setting. The backup command stays enabled only while both the
 * connection string and the folder are non-blank. On run, it builds a timestamped .bak path,
 * creates the folder and calls the backup service. It then shows a localized success or failure
 * message, with an English fallback.
 */
using DevExpress.Mvvm;
using Microsoft.Extensions.Configuration;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Core.Data;
using Obmerio.Wpf.Abstractions.ViewModels;
using System.IO;
using System.Text.RegularExpressions;

namespace Obmerio.EntityFrameworkCore.SqlServer.Wpf.ViewModels;

public class SqlServerBackupViewModel : SimpleViewModel<SqlServerBackupModel>
{
    /// <summary>
    /// These properties resolve their service from HostManager on each access. The constructor
    /// reads Configuration, so HostManager must be ready before this view model is built.
    /// </summary>
    private IConfiguration Configuration => HostManager.GetRequiredService<IConfiguration>();
    private IBackupService BackupDataService => HostManager.GetRequiredService<IBackupService>();
    private IApplicationSettings ApplicationSettings => HostManager.GetRequiredService<IApplicationSettings>();
    private readonly string connectionString;
    private readonly string serverName;
    private readonly string databaseName;

    public SqlServerBackupViewModel()
    {
        Model = new();
        connectionString = Configuration.GetConnectionString("Default") ?? string.Empty;
        // A missing name becomes an empty string, never null. An empty database name is caught
        // later in OnBackup.
        serverName = TryGetServerName(connectionString) ?? string.Empty;
        databaseName = TryGetDatabaseName(connectionString) ?? string.Empty;
        TitleResourceKey = "SqlServerBackup";
        SimpleDialogOptions = new() { Size = DialogSize.Medium, Width = 360, Height = 180 };

        BackupCommand = new AsyncCommand(OnBackup, () => CanBackup);

        Model.ServerName = serverName;
        Model.DatabaseName = databaseName;
        // The connection string is fixed after construction, so only a folder change can alter
        // CanBackup.
        Model.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(SqlServerBackupModel.BackupFolder))
                BackupCommand.RaiseCanExecuteChanged();
        };
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        string path = ApplicationSettings.GetPropertyValue<string>("SqlServerBackupPath");
        if (!string.IsNullOrWhiteSpace(path))
        {
            Model.BackupFolder = path;
        }
        // This refreshes the command once after the saved folder has been applied, even when no
        // setting was stored.
        BackupCommand.RaiseCanExecuteChanged();
    }

    public bool CanBackup =>
        !string.IsNullOrWhiteSpace(connectionString) &&
        !string.IsNullOrWhiteSpace(Model.BackupFolder);

    public IAsyncCommand BackupCommand { get; }

    private static string? TryGetDatabaseName(string connStr)
    {
        if (string.IsNullOrWhiteSpace(connStr)) return null;
        // The first key found wins, matched case-insensitively, and its value runs up to the next
        // semicolon. For example, "Server=.;Initial Catalog=Shop;" gives "Shop".
        var m = Regex.Match(connStr, @"(?:Database|Initial Catalog)\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
        return m.Success ? m.Groups[1].Value.Trim() : null;
    }

    private static string? TryGetServerName(string connStr)
    {
        if (string.IsNullOrWhiteSpace(connStr)) return null;
        // Any of these synonyms counts as the server key. For example, "Data
        // Source=host,1433;Database=X" gives "host,1433".
        var m = Regex.Match(connStr, @"(?:Server|Data Source|Address|Addr|Network Address)\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
        return m.Success ? m.Groups[1].Value.Trim() : null;
    }

    private async Task OnBackup()
    {
        if (!CanBackup) return;

        if (string.IsNullOrWhiteSpace(databaseName))
        {
            var message = L["SqlServerBackup_DbNameNotFound"];
            if (string.IsNullOrWhiteSpace(message)) message = "Database name could not be determined from ConnectionStrings:Default.";
            messageService.Show(message);
            return;
        }

        // Every character outside letters, digits, underscore and hyphen becomes "_". So "My.Db"
        // turns into "My_Db", and the file name takes the form "My_Db_yyyyMMdd_HHmmss.bak" in
        // local time.
        var safeDb = Regex.Replace(databaseName, @"[^a-zA-Z0-9_\-]", "_");
        var fileName = $"{safeDb}_{DateTime.Now:yyyyMMdd_HHmmss}.bak";
        var backupPath = Path.Combine(Model.BackupFolder, fileName);
        try
        {
            IsLoading = true;

            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(Model.BackupFolder);

            await BackupDataService.BackupDatabaseAsync(databaseName, backupPath);

            var success = L["SqlBackupSuccessMessage"];
            if (string.IsNullOrWhiteSpace(success)) success = "SQL Backup completed successfully.";
            messageService.Show(success + Environment.NewLine + backupPath);
        }
        catch (Exception ex)
        {
            // The exception text follows the localized failure text. The finally block clears
            // IsLoading on success and on failure.
            var failure = L["SqlBackupFailureMessage"];
            if (string.IsNullOrWhiteSpace(failure)) failure = "SQL Backup failed. Please try again.";
            messageService.Show(failure + Environment.NewLine + ex.Message);
        }
        finally
        {
            IsLoading = false;
        }
    }
}
