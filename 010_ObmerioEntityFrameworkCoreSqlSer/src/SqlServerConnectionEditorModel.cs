/*
 * Bindable state for a SQL Server connection editor: the connection string, server, credentials,
 * authentication mode and certificate option, together with the lists of databases, tables and
 * authentication modes to choose from. Every property setter goes through
 * BindableBase.SetProperty. The string fields start empty, the collections start as empty
 * instances, and SelectedDatabase starts null. The database and table lists hold the same info
 * types that SqlServerRawService returns.
 */
using System.Collections.ObjectModel;
using Obmerio.Core.ViewModels;
using Obmerio.EntityFrameworkCore.SqlServer.Raw;

namespace Obmerio.EntityFrameworkCore.SqlServer;

public class SqlServerConnectionEditorModel : BindableBase
{
    public string ConnectionString
    {
        get => connectionString;
        set => SetProperty(ref connectionString, value);
    }

    private string connectionString = string.Empty;

    public bool IsServerConnected
    {
        get => isServerConnected;
        set => SetProperty(ref isServerConnected, value);
    }

    private bool isServerConnected;

    public SqlServerDatabaseInfo SelectedDatabase
    {
        get => selectedDatabase;
        set => SetProperty(ref selectedDatabase, value);
    }

    private SqlServerDatabaseInfo selectedDatabase;

    public string ServerName
    {
        get => serverName;
        set => SetProperty(ref serverName, value);
    }

    private string serverName = string.Empty;

    public string UserName
    {
        get => userName;
        set => SetProperty(ref userName, value);
    }

    private string userName = string.Empty;

    public string Password
    {
        get => password;
        set => SetProperty(ref password, value);
    }

    private string password = string.Empty;

    public string AuthenticationMode
    {
        get => authenticationMode;
        set => SetProperty(ref authenticationMode, value);
    }

    /// <summary>
    /// Stored as a plain string, like AuthenticationModeItem.Value, and starts as "SqlServer".
    /// </summary>
    private string authenticationMode = "SqlServer";

    public bool TrustServerCertificate
    {
        get => trustServerCertificate;
        set => SetProperty(ref trustServerCertificate, value);
    }

    /// <summary>
    /// Starts true, so a new editor trusts the server certificate unless the user clears it.
    /// </summary>
    private bool trustServerCertificate = true;

    /// <summary>
    /// Replacing the whole collection goes through SetProperty, while adding or removing items
    /// relies on ObservableCollection's own change events.
    /// </summary>
    public ObservableCollection<SqlServerDatabaseInfo> Databases
    {
        get => databases;
        set => SetProperty(ref databases, value);
    }

    private ObservableCollection<SqlServerDatabaseInfo> databases = new();

    public ObservableCollection<SqlServerTableInfo> Tables
    {
        get => tables;
        set => SetProperty(ref tables, value);
    }

    private ObservableCollection<SqlServerTableInfo> tables = new();

    public ObservableCollection<AuthenticationModeItem> AuthenticationModes
    {
        get => authenticationModes;
        set => SetProperty(ref authenticationModes, value);
    }

    private ObservableCollection<AuthenticationModeItem> authenticationModes = new();
}

/// <summary>
/// A pair of the text shown for an authentication mode and the string stored in AuthenticationMode.
/// </summary>
public class AuthenticationModeItem
{
    public string Name { get; set; } = string.Empty;
    public string Value { get; set; } = string.Empty;
}
