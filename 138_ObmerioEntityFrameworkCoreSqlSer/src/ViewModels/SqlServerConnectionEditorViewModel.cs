/*
 * Edits a SQL Server connection: server, Windows or SQL authentication, credentials, certificate
 * trust and the database chosen from the server's list. Changes to the model drive the state. A
 * new server or new credentials drop the current connection, and a change of authentication mode
 * does the same and also rebuilds the connection string. Choices that only shape the string
 * rebuild it. Loading databases opens a context with the current string, fills the list, marks the
 * model connected and raises Connected. Unloading clears the lists and raises Disconnected.
 * DatabaseChanged fires only when the string is rebuilt while connected.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Editors;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Extensions;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.SqlServer.Raw;
using Obmerio.Wpf.Abstractions.ViewModels;
using System.ComponentModel;

namespace Obmerio.EntityFrameworkCore.SqlServer.Wpf.ViewModels;

public partial class SqlServerConnectionEditorViewModel : SimpleViewModel<SqlServerConnectionEditorModel>
{
    public SqlServerConnectionEditorViewModel()
    {
        Model = new();
        TitleResourceKey = "SqlServerConnectionEditor_Title";
        SimpleDialogOptions = new() { Size = DialogSize.Medium, Width = 560, Height = 420 };

        // Unload is available only while connected. Load is available once the server and any
        // required credentials are filled in.
        UnloadDatabasesCommand = new AsyncCommand<object>(OnUnloadDatabasesCommand, o => IsServerConnected);
        LoadDatabasesCommand = new AsyncCommand<object>(OnLoadDatabasesCommand, o => CanLoadDatabases());

        Model.PropertyChanged += Model_PropertyChanged;
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // Clearing first keeps repeated initialization from adding the two modes twice.
        Model.AuthenticationModes.Clear();
        Model.AuthenticationModes.AddRange([
            new() { Name=L[$"SqlServerConnectionEditor_WindowsAuthentication"],Value="Windows" },
            new() { Name=L[$"SqlServerConnectionEditor_SqlServerAuthentication"],Value="SqlServer" },
        ]);
    }

    /// <summary>
    /// Any mode other than "SqlServer" in any letter case is treated as Windows authentication.
    /// </summary>
    public bool IsSqlAuthentication => string.Equals(Model.AuthenticationMode, "SqlServer", StringComparison.OrdinalIgnoreCase);

    private void Model_PropertyChanged(object? o, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(Model.AuthenticationMode):
            {
                OnPropertyChanged(nameof(IsSqlAuthentication));
                // The disconnect is started on a worker task and not awaited.
                Task.Run(() => OnUnloadDatabasesCommand(null));
                SetConnectionString();
                LoadDatabasesCommand.RaiseCanExecuteChanged();
                UnloadDatabasesCommand.RaiseCanExecuteChanged();
                break;
            }

            // These values only change the connection string, so an existing connection is kept.
            case nameof(Model.TrustServerCertificate):
            case nameof(Model.SelectedDatabase):
            {
                SetConnectionString();
                break;
            }

            // The listed databases belong to the old server or login, so they are dropped. The
            // connection string is rebuilt when the next load succeeds.
            case nameof(Model.ServerName):
            case nameof(Model.UserName):
            case nameof(Model.Password):
            {
                Task.Run(() => OnUnloadDatabasesCommand(null));
                break;
            }
            
            case nameof(Model.IsServerConnected):
            {
                LoadDatabasesCommand.RaiseCanExecuteChanged();
                UnloadDatabasesCommand.RaiseCanExecuteChanged();                
                break;
            }

            default:
                break;
        }
    }

    public bool IsServerConnected => Model.IsServerConnected;

    public event EventHandler? Connected;
    public event EventHandler? Disconnected;
    public event EventHandler? DatabaseChanged;
    /// <summary>
    /// While connected, every rebuild raises DatabaseChanged, even when the string did not change.
    /// </summary>
    private void SetConnectionString()
    {
        Model.ConnectionString = GetConnectionString();
        if (Model.IsServerConnected)
            DatabaseChanged?.Invoke(this, EventArgs.Empty);
    }

    public IAsyncCommand UnloadDatabasesCommand { get; }
    public async Task OnUnloadDatabasesCommand(object? o)
    {
        IsLoading = true;
        // IsServerConnected is cleared first, so when the SelectedDatabase reset reaches
        // SetConnectionString it raises no DatabaseChanged. ConnectionString is blanked after that
        // rebuild.
        if (Model.IsServerConnected)
        {
            Model.IsServerConnected = false;
            Model.Databases = [];
            Model.Tables = [];
            Model.SelectedDatabase = default;
            Model.ConnectionString = string.Empty;
            Disconnected?.Invoke(this, EventArgs.Empty);
        }
        
        // IsLoading and the command states are refreshed even when nothing was connected.
        IsLoading = false;
        LoadDatabasesCommand.RaiseCanExecuteChanged();
        UnloadDatabasesCommand.RaiseCanExecuteChanged();

        await Task.CompletedTask;
    }

    public IAsyncCommand LoadDatabasesCommand { get; }
    /// <summary>
    /// Lists the server's databases over the current connection; the earlier selection is kept
    /// when its name is still listed.
    /// </summary>
    public async Task OnLoadDatabasesCommand(object? o)
    {
        IsLoading = true;
        try
        {
            var connectionString = GetConnectionString();
            // The string is empty when the server is missing or SQL authentication lacks
            // credentials. The method then returns without connecting, and the finally block still
            // clears IsLoading.
            if (string.IsNullOrEmpty(connectionString))
                return;

            // The factory builds contexts from this string, and the raw service is disposed when
            // the method ends.
            var factory = new GenericDbContextFactory(options => options.UseSqlServer(connectionString));
            using var service = new SqlServerRawService(factory.CreateDbContext);
            var databases = await service.GetDatabases();

            // The old name is read before the list is replaced. If "Sales" was selected and the
            // new list still has "Sales", it stays selected; otherwise the selection becomes null.
            var selected = Model.SelectedDatabase?.DatabaseName;
            Model.Databases = [.. databases];
            Model.SelectedDatabase = Model.Databases.FirstOrDefault(x => x.DatabaseName == selected);

            // Setting the model connected before SetConnectionString means DatabaseChanged fires,
            // then Connected. If GetDatabases throws, neither event fires and the connection state
            // is left as it was.
            Model.IsServerConnected = true;
            SetConnectionString();
            Connected?.Invoke(this, EventArgs.Empty);
        }
        finally
        {
            IsLoading = false;
        }
    }

    private bool CanLoadDatabases()
    {
        // Windows mode needs only a server name, while SQL mode also needs a non-empty user name
        // and password.
        return !string.IsNullOrEmpty(Model.ServerName) &&
               (!IsSqlAuthentication || (!string.IsNullOrEmpty(Model.UserName) && !string.IsNullOrEmpty(Model.Password)));
    }
    public string GetConnectionString()
    {
        if (string.IsNullOrEmpty(Model.ServerName))
            return string.Empty;

        // With no database selected, the Database part is left out, so the listing query connects
        // at server level.
        var database = Model.SelectedDatabase != null ? $"Database={Model.SelectedDatabase.DatabaseName};" : string.Empty;
        var trust = $"TrustServerCertificate={Model.TrustServerCertificate};";

        if (!IsSqlAuthentication)
        {
            // The bool prints as True or False. For example, server "." with trust on gives
            // "Server=.;Trusted_Connection=True;TrustServerCertificate=True;".
            return $"Server={Model.ServerName};{database}Trusted_Connection=True;{trust}";
        }

        // Without both credentials, SQL mode yields an empty string, the same as a missing server.
        if (string.IsNullOrEmpty(Model.UserName) || string.IsNullOrEmpty(Model.Password))
            return string.Empty;

        return $"Server={Model.ServerName};{database}User Id={Model.UserName};Password={Model.Password};{trust}";
    }
}
