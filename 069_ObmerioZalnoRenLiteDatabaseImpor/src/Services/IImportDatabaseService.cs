using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Services;

/// <summary>
/// Imports an EvPos database into the program's database, one table per method; each provider
/// part (Sqlite, PostgreSql, SqlServer) implements it for its target.
/// </summary>
public interface IImportDatabaseService
{
    event ProgressEventHandler? Progress;

    void Initialize(string sourceDbName, string sourceConnectionString,
                    string targetDbName, string targetConnectionString, string productImagesFolder);

    Task ImportAdjustments();
    Task ImportUsers();
    Task ImportProductGroups();
    Task ImportCaseTransactionGroups();
    Task ImportCaseDefinitions();
    Task ImportReminders();
    Task ImportNotes();
    Task ImportContacts();
    Task ImportCustomers();
    Task ImportProducts();
    Task ImportCaseTransactions();
    Task ImportCustomerTransactions();
    Task ImportStockTransactions();
    Task ImportStockTransactionDetails();
    Task ImportProductImages();
}
