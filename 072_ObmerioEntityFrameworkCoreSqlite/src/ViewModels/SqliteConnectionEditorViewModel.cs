/*
 * Keeps a SQLite database file path and a connection string on the model in step, so editing
 * either one rewrites the other, and offers a file picker that sets the path. Each rewrite raises
 * PropertyChanged again. The flag set around it makes the handler ignore that nested event instead
 * of bouncing back.
 */
using System.IO;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Microsoft.Data.Sqlite;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.EntityFrameworkCore.Sqlite.Wpf.ViewModels;

public class SqliteConnectionEditorViewModel : SimpleViewModel<SqliteConnectionEditorModel>
{
    private bool isUpdatingFromConnectionString;
    private bool isUpdatingFromDatabaseFilePath;

    public IAsyncCommand BrowseFileCommand { get; }

    public SqliteConnectionEditorViewModel()
    {
        Model = new SqliteConnectionEditorModel();
        TitleResourceKey = "SqliteConnectionEditor_Title";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.S,
            Width = 560,
            Height = 280
        };

        BrowseFileCommand = new AsyncCommand(OnBrowseFile);

        Model.PropertyChanged += (_, e) =>
        {
            switch (e.PropertyName)
            {
                // These guarded cases must stay above the plain ones, because a switch takes the
                // first match; otherwise the nested event would rebuild the value the user just
                // typed.
                case nameof(SqliteConnectionEditorModel.DatabaseFilePath) when isUpdatingFromConnectionString:
                    return;
                case nameof(SqliteConnectionEditorModel.ConnectionString) when isUpdatingFromDatabaseFilePath:
                    return;
                case nameof(SqliteConnectionEditorModel.DatabaseFilePath):
                    isUpdatingFromDatabaseFilePath = true;
                    Model.ConnectionString = BuildConnectionString(Model.DatabaseFilePath);
                    isUpdatingFromDatabaseFilePath = false;
                    return;
                case nameof(SqliteConnectionEditorModel.ConnectionString):
                    break;
                default:
                    return;
            }

            // Reached only for a ConnectionString change from outside the path branch, e.g. typing
            // "Data Source=app.db" sets DatabaseFilePath to "app.db".
            isUpdatingFromConnectionString = true;
            Model.DatabaseFilePath = GetDatabaseFilePath(Model.ConnectionString);
            isUpdatingFromConnectionString = false;
        };
    }

    private static string BuildConnectionString(string filePath)
    {
        // A blank path yields an empty string rather than a connection string with no data source.
        if (string.IsNullOrWhiteSpace(filePath))
            return string.Empty;

        // ReadWriteCreate lets SQLite create the file on open if it does not exist yet.
        var builder = new SqliteConnectionStringBuilder
        {
            DataSource = filePath.Trim(),
            Mode = SqliteOpenMode.ReadWriteCreate
        };

        return builder.ConnectionString;
    }

    private static string GetDatabaseFilePath(string connectionString)
    {
        if (string.IsNullOrWhiteSpace(connectionString))
            return string.Empty;

        // The builder constructor throws on text it cannot parse, such as an unknown keyword, so
        // half-typed input clears the path instead of crashing.
        try
        {
            var builder = new SqliteConnectionStringBuilder(connectionString);
            return builder.DataSource ?? string.Empty;
        }
        catch
        {
            return string.Empty;
        }
    }

    private async Task OnBrowseFile()
    {
        var dialog = new OpenFileDialog
        {
            Title = "Select SQLite Database File",
            Filter = "SQLite Files (*.db;*.sqlite;*.sqlite3)|*.db;*.sqlite;*.sqlite3|All Files (*.*)|*.*",
            CheckFileExists = false,
            CheckPathExists = true
        };

        // A rooted path whose folder exists sets the start directory, while a relative path
        // contributes only its file name.
        if (!string.IsNullOrWhiteSpace(Model.DatabaseFilePath))
        {
            if (Path.IsPathRooted(Model.DatabaseFilePath))
            {
                var directory = Path.GetDirectoryName(Model.DatabaseFilePath);
                if (!string.IsNullOrWhiteSpace(directory) && Directory.Exists(directory))
                    dialog.InitialDirectory = directory;
            }

            dialog.FileName = Path.GetFileName(Model.DatabaseFilePath);
        }

        // ShowDialog returns bool?, so only an explicit true takes the selection, and setting the
        // path rebuilds the connection string through the handler.
        if (dialog.ShowDialog() == true)
            Model.DatabaseFilePath = dialog.FileName;

        // Nothing real is awaited; this only satisfies the Task-returning signature AsyncCommand
        // expects.
        await Task.CompletedTask;
    }
}
