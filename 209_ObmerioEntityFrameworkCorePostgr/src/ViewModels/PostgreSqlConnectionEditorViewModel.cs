/*
 * Backs a dialog that builds an Npgsql connection string from host, port, user, password and the
 * chosen database. Changes to Model properties drive the state: editing a server field drops the
 * connection and the database list, and picking a database rebuilds the string. The load command
 * lists databases through a raw service and marks the model connected. The unload command resets
 * that state. Connected, Disconnected and DatabaseChanged tell listeners about these transitions.
 */
using DevExpress.Mvvm;
using Microsoft.EntityFrameworkCore;
using Npgsql;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.PostgreSql.Raw;
using Obmerio.Wpf.Abstractions.ViewModels;
using System.Data.Common;

namespace Obmerio.EntityFrameworkCore.PostgreSql.Wpf.ViewModels;

public class PostgreSqlConnectionEditorViewModel : SimpleViewModel<PostgreSqlConnectionEditorModel>
{
	public PostgreSqlConnectionEditorViewModel()
	{
		Model = new PostgreSqlConnectionEditorModel();

		TitleResourceKey = "PostgreSqlConnectionEditor_Title";
		SimpleDialogOptions = new DialogOptions { Size = DialogSize.Medium, Width = 560, Height = 360 };

		// Загрузка списка баз данных
		UnloadDatabasesCommand = new AsyncCommand<object>(OnUnloadDatabasesCommand, _ => IsServerConnected);
		LoadDatabasesCommand = new AsyncCommand<object>(OnLoadDatabasesCommand, _ => CanLoadDatabases());
		// Server fields reset the connection first, so IsServerConnected is false when
		// SetConnectionString runs and DatabaseChanged is not raised for the old server.
		Model.PropertyChanged += (_, e) =>
		{
			switch (e.PropertyName)
			{
				// При изменении параметров подключения обновляем строку
				case nameof(Model.Host):
				case nameof(Model.Port):
				case nameof(Model.UserName):
				case nameof(Model.Password):
					ResetConnectionState();
					SetConnectionString();
					break;
				// При выборе базы данных обновляем строку подключения
				case nameof(Model.SelectedDatabase):
					SetConnectionString();
					break;
				// Re-evaluates both commands because the unload predicate reads IsServerConnected.
				case nameof(Model.IsServerConnected):
					LoadDatabasesCommand.RaiseCanExecuteChanged();
					UnloadDatabasesCommand.RaiseCanExecuteChanged();
					break;
			}
		};
		// Stores an empty string at start if Host or Port is not yet valid.
		SetConnectionString();
	}

	public bool IsServerConnected => Model.IsServerConnected;

	public IAsyncCommand LoadDatabasesCommand { get; }

	public event EventHandler Connected;

	public event EventHandler DatabaseChanged;

	public event EventHandler Disconnected;

	public IAsyncCommand UnloadDatabasesCommand { get; }

	public string GetConnectionString()
	{
		NpgsqlConnectionStringBuilder builder = CreateConnectionStringBuilder();
		// Returns an empty string rather than null when Host or Port fails validation.
		return builder?.ConnectionString ?? string.Empty;
	}

	public async Task OnLoadDatabasesCommand(object o)
	{
		IsLoading = true;
		try
		{
			// Falls back to the postgres database when none is selected, so listing works before a
			// database is chosen.
			string connectionString = GetAdminConnectionString();
			if (string.IsNullOrWhiteSpace(connectionString))
			{
				return;
			}

			Action<DbContextOptionsBuilder> onOptionsBuilding = options =>
			{
				options.UseNpgsql(connectionString);
			};

			GenericDbContextFactory factory = new GenericDbContextFactory(onOptionsBuilding);
			PostgreSqlRawService service = new PostgreSqlRawService(factory.CreateDbContext);
			List<PostgreSqlDatabaseInfo> databases = await service.GetDatabases();

			// Clears and refills the existing collection in place rather than replacing it.
			Model.Databases.Clear();
			foreach (PostgreSqlDatabaseInfo database in databases)
			{
				Model.Databases.Add(database);
			}

			// Re-selects the database whose name matches the previous selection, or sets null when
			// none matches.
			PostgreSqlDatabaseInfo target = Model.Databases.FirstOrDefault(x => x.DatabaseName == Model.SelectedDatabase?.DatabaseName) ??
											Model.Databases.FirstOrDefault(x => x.DatabaseName == Model.SelectedDatabase?.DatabaseName);
			Model.SelectedDatabase = target;

			// Set before SetConnectionString so that DatabaseChanged fires, followed by Connected.
			Model.IsServerConnected = true;
			SetConnectionString();
			Connected?.Invoke(this, EventArgs.Empty);
		}
		finally
		{
			// Clears IsLoading even if the query throws. The exception still propagates to the
			// command.
			IsLoading = false;
		}
	}

	public async Task OnUnloadDatabasesCommand(object o)
	{
		IsLoading = true;
		// Raises Disconnected only if the editor was connected before the reset.
		ResetConnectionState();
		SetConnectionString();
		LoadDatabasesCommand.RaiseCanExecuteChanged();
		UnloadDatabasesCommand.RaiseCanExecuteChanged();
		IsLoading = false;
		await Task.CompletedTask;
	}

	/// <summary>
	///     Валидно ли подключение к серверу
	/// </summary>
	private bool CanLoadDatabases()
	{
		// Host "db" with Port "5432" passes. Port "0", "-1" or "abc" fails, and a blank Host
		// fails.
		return !string.IsNullOrWhiteSpace(Model.Host) && int.TryParse(Model.Port, out int port) && port > 0;
	}

	private NpgsqlConnectionStringBuilder CreateConnectionStringBuilder()
	{
		if (!CanLoadDatabases())
		{
			return null;
		}

		// int.Parse cannot throw here because CanLoadDatabases already accepted Port with
		// TryParse. Host and UserName are trimmed, but a non-blank Password is kept verbatim.
		NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder { Host = Model.Host.Trim(), Port = int.Parse(Model.Port) };
		if (!string.IsNullOrWhiteSpace(Model.UserName))
		{
			builder.Username = Model.UserName.Trim();
		}

		if (!string.IsNullOrWhiteSpace(Model.Password))
		{
			builder.Password = Model.Password;
		}

		// Database is set only when the selection has a non-blank name; otherwise it is left out.
		if (!string.IsNullOrWhiteSpace(Model.SelectedDatabase?.DatabaseName))
		{
			builder.Database = Model.SelectedDatabase.DatabaseName;
		}

		return builder;
	}

	private string GetAdminConnectionString()
	{
		NpgsqlConnectionStringBuilder builder = CreateConnectionStringBuilder();
		if (builder == null)
		{
			return string.Empty;
		}

		if (string.IsNullOrWhiteSpace(builder.Database))
		{
			builder.Database = "postgres";
		}

		return builder.ConnectionString;
	}

	private void ResetConnectionState()
	{
		// Captured before clearing, so Disconnected fires only on a real change from connected to
		// disconnected.
		bool wasConnected = Model.IsServerConnected;
		Model.IsServerConnected = false;
		Model.Databases.Clear();
		Model.SelectedDatabase = null;
		if (wasConnected)
		{
			Disconnected?.Invoke(this, EventArgs.Empty);
		}
	}

	private void SetConnectionString()
	{
		// While connected, DatabaseChanged fires on every rebuild, even if the string is
		// unchanged.
		Model.ConnectionString = GetConnectionString();
		if (Model.IsServerConnected)
		{
			DatabaseChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
