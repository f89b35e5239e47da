/*
 * A thin application-layer facade that forwards every call to an injected IImportDatabaseService
 * and adds no logic of its own. Initialize passes the source and target database names, connection
 * strings and product image folder straight through. Each import method returns the inner
 * service's task unchanged, so awaiting it waits on the real import and lets its exceptions reach
 * the caller.
 */
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.Application.Contracts.ImportDatabases;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Services;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.Application.ImportDatabases;

public class ImportDatabaseAppService(IImportDatabaseService importDatabaseService) : IImportDatabaseAppService
{
    /// <summary>
    /// The custom accessors keep no delegate here; subscribing attaches the handler directly to the
    /// inner service's event, so removing it needs the same delegate instance.
    /// </summary>
    public event ProgressEventHandler? Progress
    {
        add => importDatabaseService.Progress += value;
        remove => importDatabaseService.Progress -= value;
    }

    public void Initialize(string sourceDbName, string sourceConnectionString, string targetDbName, string targetConnectionString, string productImagesFolder)
    {
        importDatabaseService.Initialize(sourceDbName, sourceConnectionString, targetDbName, targetConnectionString, productImagesFolder);
    }

    /// <summary>
    /// Nothing in this class enforces an order between the import calls or checks that Initialize
    /// ran first.
    /// </summary>
    public Task ImportAdjustments() => importDatabaseService.ImportAdjustments();

    public Task ImportUsers() => importDatabaseService.ImportUsers();

    public Task ImportProductGroups() => importDatabaseService.ImportProductGroups();

    public Task ImportCaseTransactionGroups() => importDatabaseService.ImportCaseTransactionGroups();

    public Task ImportCaseDefinitions() => importDatabaseService.ImportCaseDefinitions();

    public Task ImportReminders() => importDatabaseService.ImportReminders();

    public Task ImportNotes() => importDatabaseService.ImportNotes();

    public Task ImportContacts() => importDatabaseService.ImportContacts();

    public Task ImportCustomers() => importDatabaseService.ImportCustomers();

    public Task ImportProducts() => importDatabaseService.ImportProducts();

    public Task ImportCaseTransactions() => importDatabaseService.ImportCaseTransactions();

    public Task ImportCustomerTransactions() => importDatabaseService.ImportCustomerTransactions();

    public Task ImportStockTransactions() => importDatabaseService.ImportStockTransactions();

    public Task ImportStockTransactionDetails() => importDatabaseService.ImportStockTransactionDetails();

    public Task ImportProductImages() => importDatabaseService.ImportProductImages();
}
