/*
 * Declares an asynchronous import contract: one setup call takes names and connection strings for
 * a source and a target database plus a product images folder, and each parameterless import
 * method returns a Task covering one kind of record.
 */
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.Application.Contracts.ImportDatabases;

public interface IImportDatabaseAppService
{
    /// <summary>
    /// Initialize is synchronous and the import methods take no arguments, so these values are the
    /// only settings the contract passes in.
    /// </summary>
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
