/*
 * Exercises the warehouse module on SQLite, and on PostgreSQL when that host starts. It covers
 * warehouse definitions and the default warehouse, stock documents saved as drafts and then
 * approved or cancelled, per-warehouse balances, transfer history and document edits. Each test
 * starts its own host, and most define two warehouses and two products through DefineAsync.
 * Documents go through SaveAsync and ApprovedAsync, which take the next number, save and then
 * approve. BalancesAsync flattens balance rows into name tuples so that expected results can be
 * written as literals.
 */
using Autofac;
using Autofac.Core;
using Obmerio.Abstractions.Data;
using Obmerio.Core.Extensions;
using Obmerio.Primitives;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Product.Application;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Stock.Application;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Warehouse.Application;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.StockDocuments;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseStocks;
using Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore.Sqlite;
using Telerik.DataSource;
using Xunit;
using ZalnoRen.Tests.Shared;

namespace ZalnoRen.Tests.Warehouse;

[Collection("HostManager")]
public class WarehouseTests
{
    /// <summary>
    /// Static, so it is read once per test run; the expected document numbers carry this year.
    /// </summary>
    private static readonly int Year = DateTime.Now.Year;

    /// <summary>
    /// The warehouse, stock and product modules on a migrated database; null for PostgreSQL without
    /// ZR_PG. The customers' tables come first: stock transactions name them.
    /// </summary>
    private static async Task<ZalnoRenTestHost?> StartAsync(string provider = "Sqlite")
    {
        IModule[] modules =
        [
            new ObmerioPrimitivesModule(), new CustomerEntityFrameworkCoreSqliteModule(), new CustomerEntityFrameworkCorePostgreSqlModule(),
            new ProductApplicationModule(), new ProductEntityFrameworkCoreModule(), new ProductEntityFrameworkCoreSqliteModule(), new ProductEntityFrameworkCorePostgreSqlModule(),
            new StockApplicationModule(), new StockEntityFrameworkCoreModule(), new StockEntityFrameworkCoreSqliteModule(), new StockEntityFrameworkCorePostgreSqlModule(),
            new WarehouseApplicationModule(), new WarehouseEntityFrameworkCoreModule(), new WarehouseEntityFrameworkCoreSqliteModule(), new WarehouseEntityFrameworkCorePostgreSqlModule()
        ];
        var host = ZalnoRenTestHost.Start(provider, modules);
        if (host == null) return null;
        // Fails the start unless a context whose name ends in WarehousesDbContext is among those
        // reported migrated.
        Assert.Contains(await host.AssertMigratedAsync(), c => c.EndsWith("WarehousesDbContext"));
        return host;
    }

    /// <summary>Two warehouses (the central one is the default) and two products.</summary>
    private static async Task<(Guid Central, Guid Branch, Guid Cola, Guid Ayran)> DefineAsync(ZalnoRenTestHost host)
    {
        var warehouses = host.Resolve<IWarehouseDefinitionAppService>();
        // Data! assumes each add succeeds; the central warehouse is the only one marked as
        // default.
        var central = (await warehouses.AddAsync(new CreateWarehouseDefinitionInput { Code = "MERKEZ", Name = "Merkez Depo", IsDefault = true })).Data!.Id;
        var branch = (await warehouses.AddAsync(new CreateWarehouseDefinitionInput { Code = "SUBE", Name = "Şube Depo", WarehouseType = "Branch" })).Data!.Id;
        var products = host.Resolve<IProductAppService>();
        // Products need only names here, since balance rows report warehouse and product names.
        var cola = (await products.AddAsync(new CreateProductInput { ProductName = "Cola", ProductStatu = "Active" })).Data!.Id;
        var ayran = (await products.AddAsync(new CreateProductInput { ProductName = "Ayran", ProductStatu = "Active" })).Data!.Id;
        return (central, branch, cola, ayran);
    }

    /// <summary>As the document screen saves: next number for the type, header with its lines, as a draft.</summary>
    private static async Task<CreateStockDocumentInput> SaveAsync(IStockDocumentAppService documents, string type, Guid warehouseId, Guid? targetId, params (Guid Product, decimal Quantity)[] lines)
    {
        // The number comes from GetNextDocumentNumberAsync before the save, so every document made
        // through here takes the next number of its type.
        var input = new CreateStockDocumentInput
        {
            DocumentType = type, DocumentNumber = (await documents.GetNextDocumentNumberAsync(type)).Data,
            WarehouseId = warehouseId, TargetWarehouseId = targetId, UserName = "admin"
        };
        foreach (var (product, quantity) in lines)
            input.StockDocumentDetails.Add(new StockDocumentDetailDto { ProductId = product, Quantity = quantity });
        var saved = await documents.AddAsync(input);
        // On failure, the service's message becomes the assertion text.
        Assert.True(saved.IsSuccess, saved.Message);
        return saved.Data!;
    }

    private static async Task<Guid> ApprovedAsync(IStockDocumentAppService documents, string type, Guid warehouseId, Guid? targetId, params (Guid, decimal)[] lines)
    {
        // Saves a draft through SaveAsync, then approves it and requires the returned document's
        // status to read Approved.
        var id = (await SaveAsync(documents, type, warehouseId, targetId, lines)).Id;
        var approved = await documents.ApproveAsync(id);
        Assert.True(approved.IsSuccess, approved.Message);
        Assert.Equal("Approved", approved.Data!.DocumentStatu);
        return id;
    }

    private static async Task<List<(string, string, decimal, decimal, decimal)>> BalancesAsync(ZalnoRenTestHost host, Guid? warehouseId = null)
    {
        // A null warehouseId returns rows for every warehouse. The rows keep the service's order,
        // which the assertions expect sorted by warehouse name and then product name.
        var response = await host.Resolve<IWarehouseStockAppService>().GetBalancesAsync(warehouseId);
        Assert.True(response.IsSuccess, response.Message);
        return response.Data!.Select(b => (b.WarehouseName, b.ProductName, b.EntryQuantity, b.OutputQuantity, b.BalanceQuantity)).ToList();
    }

    /// <summary>
    /// Both facts run the same jobs; the second uses the Npgsql provider name.
    /// </summary>
    [Fact]
    public Task Warehouses_stock_documents_transfers_balances_and_history_on_sqlite() => WarehouseJobs("Sqlite");

    [Fact]
    public Task Warehouses_stock_documents_transfers_balances_and_history_on_postgresql() => WarehouseJobs("Npgsql");

    private static async Task WarehouseJobs(string provider)
    {
        using var host = await StartAsync(provider);
        // A null host ends the test early, so the PostgreSQL fact passes without any checks when
        // no such host starts.
        if (host == null) return;
        var (central, branch, cola, ayran) = await DefineAsync(host);
        var warehouses = host.Resolve<IWarehouseDefinitionAppService>();
        Assert.Equal(["Merkez Depo", "Şube Depo"], (await warehouses.GetUsableWarehousesAsync()).Data!.Select(w => w.Name));
        Assert.Equal(central, (await warehouses.GetDefaultWarehouseAsync()).Data!.Id);

        // A receipt brings both products into the central warehouse; a transfer moves 4 colas on.
        var documents = host.Resolve<IStockDocumentAppService>();
        await ApprovedAsync(documents, "MiscellaneousReceipt", central, null, (cola, 10m), (ayran, 5m));
        var transfer = await ApprovedAsync(documents, "WarehouseTransfer", central, branch, (cola, 4m));
        // The receipt was saved first, yet the transfer is number 1, because numbers run per
        // document type, with a TRF prefix for transfers.
        Assert.Equal($"TRF-{Year}-000001", (await documents.GetByIdAsync(transfer)).Data!.DocumentNumber);
        // With one transfer saved, the next number offered is 2.
        Assert.Equal($"TRF-{Year}-000002", (await documents.GetNextDocumentNumberAsync("WarehouseTransfer")).Data);

        // The document list screen's request, filtered to transfers.
        var page = (await documents.GetListAsync(new DataSourceRequest
        {
            Page = 1, PageSize = 10,
            Filters = [new FilterDescriptor(nameof(StockDocumentDto.DocumentType), FilterOperator.IsEqualTo, "WarehouseTransfer")]
        })).Data!;
        // Total is 1 because the filter drops the receipt. Data is cast to object before
        // Assert.Single because the result's Data is an untyped sequence.
        Assert.Equal((1, transfer), (page.Total, Assert.IsType<StockDocumentDto>(Assert.Single(page.Data.Cast<object>())).Id));

        // For cola, 10 received and 4 sent leave 6 in the central warehouse and 4 in the branch;
        // ayran stays at 5 where it was received.
        Assert.Equal(
            [("Merkez Depo", "Ayran", 5m, 0m, 5m), ("Merkez Depo", "Cola", 10m, 4m, 6m), ("Şube Depo", "Cola", 4m, 0m, 4m)],
            await BalancesAsync(host));
        Assert.Equal([("Şube Depo", "Cola", 4m, 0m, 4m)], await BalancesAsync(host, branch));

        // The branch sees the transfer it received, line by line, with names.
        var line = Assert.Single((await host.Resolve<IWarehouseStockAppService>().GetTransferHistoryAsync(branch)).Data!);
        Assert.Equal(($"TRF-{Year}-000001", "Merkez Depo", "Şube Depo", "Cola", 4m, "Approved"),
            (line.DocumentNumber, line.WarehouseName, line.TargetWarehouseName, line.ProductName, line.Quantity, line.DocumentStatu));
    }

    [Fact]
    public async Task An_approved_transfer_is_not_posted_twice_and_cancelling_it_reverses_both_sides()
    {
        using var host = (await StartAsync())!;
        var (central, branch, cola, _) = await DefineAsync(host);
        var documents = host.Resolve<IStockDocumentAppService>();
        await ApprovedAsync(documents, "MiscellaneousReceipt", central, null, (cola, 10m));
        var transfer = await ApprovedAsync(documents, "WarehouseTransfer", central, branch, (cola, 4m));

        // A second approve is refused by its message key, so the transfer's 4 colas are posted
        // once, as the balances after cancelling confirm.
        var again = await documents.ApproveAsync(transfer);
        Assert.Equal((false, "StockDocument_OnlyDraftCanBeApproved"), (again.IsSuccess, again.MessageKey));

        var cancelled = await documents.CancelAsync(transfer);
        Assert.True(cancelled.IsSuccess, cancelled.Message);
        // Cancelling adds reversing quantities rather than removing the transfer's own. The
        // central warehouse shows 10 + 4 in and 4 out for a balance of 10, and the branch shows 4
        // in and 4 out for 0.
        Assert.Equal([("Merkez Depo", "Cola", 14m, 4m, 10m), ("Şube Depo", "Cola", 4m, 4m, 0m)], await BalancesAsync(host));
        // Called without a warehouse, the history lists the transfers of all warehouses and keeps
        // the cancelled one.
        Assert.Equal("Cancelled", Assert.Single((await host.Resolve<IWarehouseStockAppService>().GetTransferHistoryAsync()).Data!).DocumentStatu);

        var twice = await documents.CancelAsync(transfer);
        Assert.Equal((false, "StockDocument_AlreadyCancelled"), (twice.IsSuccess, twice.MessageKey));
        // The refused second cancel leaves the list at its two rows.
        Assert.Equal(2, (await BalancesAsync(host)).Count);
    }

    [Fact]
    public async Task Issues_post_output_counts_post_the_difference_and_a_transfer_without_target_posts_nothing()
    {
        using var host = (await StartAsync())!;
        var (central, branch, cola, ayran) = await DefineAsync(host);
        var documents = host.Resolve<IStockDocumentAppService>();
        await ApprovedAsync(documents, "MiscellaneousReceipt", central, null, (cola, 10m));
        // The issue posts 3 colas out of the central warehouse.
        await ApprovedAsync(documents, "MiscellaneousIssue", central, null, (cola, 3m));

        // Saved with AddAsync directly, so this count takes no document number, and its lines give
        // counted and system quantities but no Quantity.
        var count = new CreateStockDocumentInput { DocumentType = "StockCount", WarehouseId = central };
        // Counted 5 against a system 7 posts the difference of 2 as output; ayran's 12 against 10
        // posts 2 as entry.
        count.StockDocumentDetails.Add(new StockDocumentDetailDto { ProductId = cola, CountedQuantity = 5m, SystemQuantity = 7m });
        count.StockDocumentDetails.Add(new StockDocumentDetailDto { ProductId = ayran, CountedQuantity = 12m, SystemQuantity = 10m });
        Assert.True((await documents.ApproveAsync((await documents.AddAsync(count)).Data!.Id)).IsSuccess);

        // A transfer with no target is approved but moves nothing, so its 1 cola leaves the
        // balance below untouched.
        await ApprovedAsync(documents, "WarehouseTransfer", central, null, (cola, 1m));

        // Cola has 10 in and 3 issued plus 2 from the count out, leaving 5; ayran has only the
        // count's 2.
        Assert.Equal([("Merkez Depo", "Ayran", 2m, 0m, 2m), ("Merkez Depo", "Cola", 10m, 5m, 5m)], await BalancesAsync(host));
    }

    [Fact]
    public async Task Editing_a_document_updates_kept_lines_deletes_dropped_ones_and_adds_new_ones()
    {
        using var host = (await StartAsync())!;
        var (central, branch, cola, ayran) = await DefineAsync(host);
        var documents = host.Resolve<IStockDocumentAppService>();
        // Saved as a draft only; it is never approved in this test.
        var saved = await SaveAsync(documents, "WarehouseTransfer", central, branch, (cola, 1m), (ayran, 2m));

        // The edit screen has its own service, as the program resolves one per screen.
        documents = host.Resolve<IStockDocumentAppService>();
        // The edit starts from the document as read back, so its kept lines carry their stored
        // ids.
        var edit = (await documents.GetByIdAsync(saved.Id)).Data!.ToModel(new UpdateStockDocumentInput());
        var dropped = edit.StockDocumentDetails.Single(d => d.ProductId == ayran).Id;
        edit.StockDocumentDetails.Remove(edit.StockDocumentDetails.Single(d => d.Id == dropped));
        edit.StockDocumentDetails.Single().Quantity = 5m;
        // A line without an Id is new, even for a product whose earlier line was just removed.
        edit.StockDocumentDetails.Add(new StockDocumentDetailDto { ProductId = ayran, Quantity = 7m });
        Assert.True((await documents.UpdateAsync(saved.Id, edit)).IsSuccess);

        var lines = (await documents.GetByIdAsync(saved.Id)).Data!.StockDocumentDetails;
        // Ordering by quantity puts the changed cola line (5) before the new ayran line (7).
        Assert.Equal([(cola, 5m), (ayran, 7m)], lines.OrderBy(l => l.Quantity).Select(l => (l.ProductId, l.Quantity!.Value)));
        // The new ayran line has its own id, so the dropped line's id is gone from the stored
        // lines.
        Assert.DoesNotContain(lines, l => l.Id == dropped);

        // Deleting the document takes its lines with it; its warehouses can then go too.
        Assert.True((await documents.DeleteAsync(saved.Id)).Data);
        // No transfer history remains, so the lines went with the header.
        Assert.Empty((await host.Resolve<IWarehouseStockAppService>().GetTransferHistoryAsync()).Data!);
        // With no document naming it any more, the branch can be deleted, unlike in the next test,
        // where a draft still names it.
        Assert.True((await host.Resolve<IWarehouseDefinitionAppService>().DeleteAsync(branch)).Data);
    }

    [Fact]
    public async Task A_warehouse_code_is_unique_and_a_warehouse_named_by_a_document_stays()
    {
        using var host = (await StartAsync())!;
        var (central, branch, cola, _) = await DefineAsync(host);
        var warehouses = host.Resolve<IWarehouseDefinitionAppService>();

        // Reuses the branch's code SUBE under a new name; the add fails and returns no data.
        var duplicate = await warehouses.AddAsync(new CreateWarehouseDefinitionInput { Code = "SUBE", Name = "İkinci Şube" });
        Assert.False(duplicate.IsSuccess);
        Assert.Null(duplicate.Data);

        await SaveAsync(host.Resolve<IStockDocumentAppService>(), "WarehouseTransfer", central, branch, (cola, 1m));
        // The draft transfer names the branch, so deleting it is refused and both warehouses
        // remain.
        Assert.False((await warehouses.DeleteAsync(branch)).IsSuccess);
        Assert.Equal(2, (await warehouses.CountAsync()).Data);
    }

    [Fact]
    public async Task The_default_warehouse_is_created_once_by_ensure_and_by_the_seed()
    {
        using var host = (await StartAsync())!;
        var warehouses = host.Resolve<IWarehouseDefinitionAppService>();
        // Before anything is defined, asking for the default warehouse fails.
        Assert.False((await warehouses.GetDefaultWarehouseAsync()).IsSuccess);

        var ensured = (await warehouses.EnsureDefaultWarehouseAsync()).Data!;
        Assert.Equal(("MERKEZ", "Merkez Depo", true), (ensured.Code, ensured.Name, ensured.IsDefault));
        // A second ensure returns the same warehouse instead of adding one.
        Assert.Equal(ensured.Id, (await warehouses.EnsureDefaultWarehouseAsync()).Data!.Id);

        // The seed is a named registration resolved from the lifetime scope; run after ensure, it
        // adds no second warehouse.
        var seed = host.Resolve<ILifetimeScope>().ResolveNamed<IModuleSeedService>("WarehouseSeedService");
        await seed.SeedAsync();
        Assert.Equal(1, (await warehouses.CountAsync()).Data);
    }
}
