/*
 * Holds the connection string and database file path edited for a SQLite connection; each setter
 * goes through BindableBase's SetProperty, and both values start as empty strings.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.EntityFrameworkCore.Sqlite;

public class SqliteConnectionEditorModel : BindableBase
{
    public string ConnectionString
    {
        get => connectionString;
        set => SetProperty(ref connectionString, value);
    }

    public string DatabaseFilePath
    {
        get => databaseFilePath;
        set => SetProperty(ref databaseFilePath, value);
    }
    
    private string connectionString = string.Empty;
    private string databaseFilePath = string.Empty;
}
