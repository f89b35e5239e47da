/*
 * Bindable model holding the backup folder, server name and database name. Each setter goes
 * through BindableBase.SetProperty, and every field starts as an empty string rather than null.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.EntityFrameworkCore.SqlServer;

public class SqlServerBackupModel : BindableBase
{
    public string BackupFolder
    {
        get => backupFolder;
        set => SetProperty(ref backupFolder, value);
    }

    private string backupFolder = string.Empty;

    public string ServerName
    {
        get => serverName;
        set => SetProperty(ref serverName, value);
    }

    private string serverName = string.Empty;

    public string DatabaseName
    {
        get => databaseName;
        set => SetProperty(ref databaseName, value);
    }

    private string databaseName = string.Empty;
}
