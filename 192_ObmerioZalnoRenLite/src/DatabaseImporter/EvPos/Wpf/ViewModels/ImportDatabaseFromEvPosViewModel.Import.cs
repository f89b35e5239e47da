/*
 * Connects to a SQL Server source, lists its tables and runs the import into the target. The
 * connect command sets Tables and IsConnected, then refreshes the validity properties and
 * MigrateCommand's can-execute state. The migrate command drives IImportDatabaseService through a
 * fixed sequence of steps and reports progress while it runs. The Init...Target methods only
 * record the target's database name, read from targetConnectionString by a key chosen per
 * provider, and the migrate command passes that name to the service.
 */
using System.Collections.ObjectModel;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.SqlServer.Raw;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Services;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Wpf.ViewModels;

/// <summary>
/// Connecting to the EvPos source and running the import into the current database.
/// </summary>
public partial class ImportDatabaseFromEvPosViewModel
{
    /// <summary>
    /// Lists the source database's tables, which IsSourceDatabaseValid checks against the EvPos
    /// tables.
    /// </summary>
    private async Task OnConnectDatabaseCommand(object obj)
    {
        try
        {
            var factory = new GenericDbContextFactory(o => o.UseSqlServer(SourceConnectionString));
            // The raw service is disposed when the try block ends, whether listing the tables
            // succeeds or throws.
            using var service = new SqlServerRawService(factory.CreateDbContext);
            Tables = new ObservableCollection<SqlServerTableInfo>(await service.GetTables());
            IsConnected = true;
        }
        catch (Exception ex)
        {
            IsConnected = false;
            OnNotify(ex.Message, MessageTypes.Error);
        }

        // Raised after both outcomes, so the validation message and the Migrate button also
        // reflect a failed connect.
        OnPropertyChanged(nameof(IsSourceDatabaseValid));
        OnPropertyChanged(nameof(SourceDatabaseValidationMessage));
        MigrateCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Imports the tables in dependency order (definitions before the records that use them).
    /// </summary>
    private async Task OnMigrateCommand(object obj)
    {
        var importService = HostManager.GetRequiredService<IImportDatabaseService>();
        IsWorking = true;
        // Subscribed before the try, so the finally block below always has a handler to remove.
        importService.Progress += OnProgressEvent;
        try
        {
            importService.Initialize(GetDatabaseName(SourceConnectionString), SourceConnectionString,
                targetDbName, targetConnectionString, ProductImagesFolder);
            // Order matters: an exception in any step skips all later steps, and steps that
            // already ran are not undone here.
            await importService.ImportAdjustments();
            await importService.ImportUsers();
            await importService.ImportProductGroups();
            await importService.ImportCaseTransactionGroups();
            await importService.ImportCaseDefinitions();
            await importService.ImportReminders();
            await importService.ImportNotes();
            await importService.ImportContacts();
            await importService.ImportCustomers();
            await importService.ImportProducts();
            await importService.ImportCaseTransactions();
            await importService.ImportCustomerTransactions();
            await importService.ImportStockTransactions();
            await importService.ImportStockTransactionDetails();
            await importService.ImportProductImages();
            OnNotify(L["SaveSuccessMessage"], MessageTypes.Success);
        }
        catch (Exception ex)
        {
            OnNotify(ex.Message, MessageTypes.Error);
        }
        finally
        {
            // Detaching the handler keeps handlers from piling up if the next run gets the same
            // service instance.
            importService.Progress -= OnProgressEvent;
            IsWorking = false;
        }
    }

    private Task InitSqlServerTarget()
    {
        targetDbName = GetDatabaseName(targetConnectionString);
        return Task.CompletedTask;
    }

    private Task InitSqliteTarget()
    {
        // SQLite has no catalog key, so the name is the Data Source value: "Data Source=shop.db"
        // gives "shop.db".
        targetDbName = GetDatabaseName(targetConnectionString, "Data Source");
        return Task.CompletedTask;
    }

    private Task InitPostgreSqlServerTarget()
    {
        targetDbName = GetDatabaseName(targetConnectionString);
        return Task.CompletedTask;
    }

    /// <summary>
    /// The database a connection string names ("Initial Catalog" or "Database", or the given key).
    /// </summary>
    private static string GetDatabaseName(string connectionString, params string[] keys)
    {
        // Keys are matched case-insensitively. A malformed string throws ArgumentException here,
        // while null is treated as empty and yields an empty name.
        var builder = new DbConnectionStringBuilder { ConnectionString = connectionString ?? string.Empty };
        // When no keys are passed, "Initial Catalog" is tried before "Database":
        // "Server=x;Database=Shop" gives "Shop".
        foreach (var key in keys.Length > 0 ? keys : ["Initial Catalog", "Database"])
        {
            if (builder.TryGetValue(key, out var value) && value is string name && name.Length > 0)
                return name;
        }
        // Returned when no key is found or every matching value is empty.
        return string.Empty;
    }
}
