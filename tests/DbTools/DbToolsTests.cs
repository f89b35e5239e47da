/*
 * Tests the database copier and the EvPos importer end to end, on a host built by StartAsync over
 * a migrated SQLite database in which the stock and cash-box repositories are replaced by NoRows
 * proxies. The copy tests seed two products and two customers through the app services and copy
 * the five product and customer tables into a fresh SQLite file or PostgreSQL database. They then
 * read the target back through DbContexts made by Context. The import tests write a small EvPos
 * SQLite file, point the registered importer's source at it by reflection, and check what the
 * program's app services return afterwards.
 */
using System.Reflection;
using Autofac;
using Autofac.Core;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Npgsql;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.Primitives;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Application;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerGroups;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.DatabaseCopier.Application;
using Obmerio.ZalnoRen.Lite.DatabaseCopier.Application.DatabaseCopier;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.Application;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.Application.Contracts.ImportDatabases;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Services;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Sqlite;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Product.Application;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductBrands;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductGroups;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Telerik.DataSource;
using Xunit;
using ZalnoRen.Tests.Shared;
using static ZalnoRen.Tests.Shared.Responses;

namespace ZalnoRen.Tests.DbTools;

/// <summary>
/// xUnit runs the tests of the HostManager collection one after another, never in parallel with
/// each other.
/// </summary>
[Collection("HostManager")]
public class DbToolsTests
{
    /// <summary>
    /// Stock and cash-box stores the product and customer deletes ask: they hold no rows.
    /// </summary>
    public class NoRows : DispatchProxy
    {
        /// <summary>
        /// Answers only AnyAsync, with a successful response carrying false, so the delete paths
        /// see no stock or cash-box rows. Every other call throws NotSupportedException naming the
        /// method, so an unexpected use of these stores fails the test.
        /// </summary>
        protected override object? Invoke(MethodInfo? method, object?[]? args) => method!.Name == "AnyAsync"
            ? Task.FromResult(ServiceResponseBuilder.Success(false))
            : throw new NotSupportedException(method.Name);
    }

    /// <summary>
    /// Entity names handed to the copier as SelectedEntityNames. With one group, one brand, two
    /// products, one customer group and two customers seeded, they account for the seven rows the
    /// copy tests expect.
    /// </summary>
    private static readonly string[] ProductAndCustomerTables = ["ProductBrands", "ProductGroups", "Products", "CustomerGroups", "Customers"];

    /// <summary>
    /// The product, customer, copier and EvPos importer modules on a migrated SQLite database.
    /// </summary>
    private static async Task<ZalnoRenTestHost> StartAsync()
    {
        // The SQLite and the PostgreSQL EF Core modules of products, customers and locations are
        // both loaded, although the host itself is started on the Sqlite provider below.
        IModule[] modules =
        [
            new ObmerioPrimitivesModule(),
            new ProductApplicationModule(), new ProductEntityFrameworkCoreModule(), new ProductEntityFrameworkCoreSqliteModule(), new ProductEntityFrameworkCorePostgreSqlModule(),
            new CustomerApplicationModule(), new CustomerEntityFrameworkCoreModule(), new CustomerEntityFrameworkCoreSqliteModule(), new CustomerEntityFrameworkCorePostgreSqlModule(),
            new LocationEntityFrameworkCoreSqliteModule(), new LocationEntityFrameworkCorePostgreSqlModule(),
            new DatabaseCopierApplicationModule(), new DatabaseImporterApplicationModule(), new DatabaseImporterEvPosSqliteModule()
        ];
        var host = new ZalnoRenTestHost("Sqlite", modules, b =>
        {
            // Each stock and cash-box repository resolves to a new NoRows proxy. The list
            // repository is registered only under the name EfStockTransactionDetailRepository, so
            // only lookups by that name get the proxy.
            b.Register(_ => DispatchProxy.Create<IStockTransactionRepository, NoRows>());
            b.Register(_ => DispatchProxy.Create<ICaseTransactionRepository, NoRows>());
            b.Register(_ => DispatchProxy.Create<IListBaseRepository, NoRows>()).Named<IListBaseRepository>("EfStockTransactionDetailRepository");
            // One importer instance, so the test reaches the service the import screen's app service wraps.
            b.RegisterType<ImportDatabaseToSqliteService>().As<IImportDatabaseService>().AsSelf().SingleInstance();
        });
        await host.AssertMigratedAsync();
        return host;
    }

    private static async Task SeedAsync(ZalnoRenTestHost host)
    {
        // Both products added below point at this one group and brand. The copy test later checks
        // that each copied product still finds its group by id in the target.
        var group = Ok(await host.Resolve<IProductGroupAppService>().AddAsync(new CreateProductGroupInput { GroupName = "İçecek", IsActive = true }));
        var brand = Ok(await host.Resolve<IProductBrandAppService>().AddAsync(new CreateProductBrandInput { BrandName = "Acme", IsActive = true }));
        // Cola is added before Ayran, which is the order the copy test expects back when it sorts
        // by InternalId.
        foreach (var (name, barcode) in new[] { ("Cola", "8690000000011"), ("Ayran", "8690000000028") })
            Ok(await host.Resolve<IProductAppService>().AddAsync(new CreateProductInput
            {
                ProductName = name, ProductStatu = "Active", UnitType = "P", Vat = 20, Price1 = 12.5m,
                ProductGroupId = group.Id, ProductBrandId = brand.Id, BarcodeNumber = barcode
            }));
        var customerGroup = Ok(await host.Resolve<ICustomerGroupAppService>().AddAsync(new CreateCustomerGroupInput { GroupName = "Toptan", IsActive = true }));
        // Codes C1 and C2 sort in the order they are added, and the customer assertion after the
        // copy relies on that.
        foreach (var (code, name) in new[] { ("C1", "Ayşe Yılmaz"), ("C2", "Mehmet Kaya") })
            Ok(await host.Resolve<ICustomerAppService>().AddAsync(new CreateCustomerInput
            {
                CustomerGroupId = customerGroup.Id, CustomerCode = code, CustomerName = name, CustomerType = "Buyer", CustomerStatu = "Active"
            }));
    }

    /// <summary>
    /// Opens a context on the copy target outside the host. PostgreSql selects Npgsql and every
    /// other provider falls back to SQLite. The instance is made through a constructor taking the
    /// options, so a context type without one fails at run time.
    /// </summary>
    private static TContext Context<TContext>(DatabaseProviderType provider, string connectionString) where TContext : DbContext
    {
        var builder = new DbContextOptionsBuilder<TContext>();
        if (provider == DatabaseProviderType.PostgreSql) builder.UseNpgsql(connectionString);
        else builder.UseSqlite(connectionString);
        return (TContext)Activator.CreateInstance(typeof(TContext), builder.Options)!;
    }

    [Fact]
    public Task The_copier_copies_two_products_and_two_customers_into_a_fresh_sqlite_database() => CopyAsync(DatabaseProviderType.Sqlite);

    [Fact]
    public Task The_copier_copies_two_products_and_two_customers_into_a_fresh_postgresql_database() => CopyAsync(DatabaseProviderType.PostgreSql);

    private static async Task CopyAsync(DatabaseProviderType targetProvider)
    {
        var pgAdmin = Environment.GetEnvironmentVariable("ZR_PG");
        // Without the ZR_PG admin connection string, the PostgreSQL case returns at once and
        // counts as passed; the SQLite case always runs.
        if (targetProvider == DatabaseProviderType.PostgreSql && string.IsNullOrWhiteSpace(pgAdmin)) return;
        using var host = await StartAsync();
        await SeedAsync(host);
        // The PostgreSQL target is a new database named zr_copy_ plus the first 12 hex digits of a
        // GUID, on the server ZR_PG points to. The SQLite target is a new temp file with pooling
        // off, so no pooled handle keeps it open for the delete in finally.
        var target = targetProvider == DatabaseProviderType.PostgreSql
            ? new NpgsqlConnectionStringBuilder(pgAdmin) { Database = "zr_copy_" + Guid.NewGuid().ToString("N")[..12] }.ConnectionString
            : $"Data Source={Path.Combine(Path.GetTempPath(), "zr-copy-" + Guid.NewGuid().ToString("N") + ".db")};Pooling=False";
        try
        {
            var copier = host.Resolve<IDatabaseCopyAppService>();
            var progress = new List<string>();
            // Each report is recorded as entity name, copied count and total, for example Products
            // 2/2 once both products are written.
            copier.ProgressChanged += (_, e) => progress.Add($"{e.EntityName} {e.CopiedCount}/{e.TotalCount}");

            var result = await copier.CopyAsync(new DatabaseCopyOptions
            {
                SourceProvider = DatabaseProviderType.Sqlite, SourceConnectionString = host.ConnectionString,
                TargetProvider = targetProvider, TargetConnectionString = target, SelectedEntityNames = ProductAndCustomerTables
            });

            Assert.True(result.IsSuccess, string.Join("\n", result.Errors.Select(e => e.Message)));
            // Seven is the sum of the seeded rows: 1 brand + 1 group + 2 products + 1 customer
            // group + 2 customers.
            Assert.Equal(7, result.TotalCopiedCount);
            Assert.Contains("Products 2/2", progress);
            Assert.Contains("Customers 2/2", progress);
            await using (var products = Context<ProductsDbContext>(targetProvider, target))
            {
                // Ordering by InternalId shows the copy kept the source numbering: Cola was added
                // first, so it comes first.
                var copied = await products.Products.OrderBy(p => p.InternalId).ToListAsync();
                Assert.Equal(["Cola", "Ayran"], copied.Select(p => p.ProductName));
                // Every copied product must still resolve its ProductGroupId to the seeded group
                // in the target, one query per product.
                Assert.All(copied, p => Assert.Equal("İçecek", products.ProductGroups.Single(g => g.Id == p.ProductGroupId).GroupName));
                if (targetProvider == DatabaseProviderType.PostgreSql)
                {
                    // A product added later on PostgreSQL numbers past the copied ones.
                    var added = new ProductEntity { Id = Guid.NewGuid(), ProductName = "Su", ProductStatu = "Active", ProductGroupId = copied[0].ProductGroupId, ProductBrandId = copied[0].ProductBrandId };
                    products.Products.Add(added);
                    await products.SaveChangesAsync();
                    // Two products came over, so the value 3 shows that the target's numbering
                    // continues past the copied rows.
                    Assert.Equal(3, added.InternalId);
                }
            }
            // Ordering by CustomerCode, C1 before C2, fixes the expected order of the names.
            await using (var customers = Context<CustomersDbContext>(targetProvider, target))
                Assert.Equal(["Ayşe Yılmaz", "Mehmet Kaya"], await customers.Customers.OrderBy(c => c.CustomerCode).Select(c => c.CustomerName).ToListAsync());
        }
        finally
        {
            // Clears the SQLite pools before the file is deleted, so a pooled connection left by
            // the copy cannot keep the file open.
            SqliteConnection.ClearAllPools();
            // A PostgreSQL target is dropped as a whole database; a SQLite target is removed by
            // the file path parsed back out of its connection string.
            if (targetProvider == DatabaseProviderType.PostgreSql) ZalnoRenTestHost.DropPostgreSqlDatabase(target);
            else File.Delete(new SqliteConnectionStringBuilder(target).DataSource);
        }
    }

    [Fact]
    public async Task A_second_copy_into_the_kept_target_clears_it_first_so_no_row_is_doubled()
    {
        using var host = await StartAsync();
        await SeedAsync(host);
        var target = $"Data Source={Path.Combine(Path.GetTempPath(), "zr-copy-" + Guid.NewGuid().ToString("N") + ".db")};Pooling=False";
        var copier = host.Resolve<IDatabaseCopyAppService>();
        var options = new DatabaseCopyOptions
        {
            SourceProvider = DatabaseProviderType.Sqlite, SourceConnectionString = host.ConnectionString,
            TargetProvider = DatabaseProviderType.Sqlite, TargetConnectionString = target, SelectedEntityNames = ProductAndCustomerTables
        };
        try
        {
            Assert.True((await copier.CopyAsync(options)).IsSuccess);
            // The second run keeps the existing target instead of recreating it, so the counts
            // below show whether the first run's rows were removed before copying again.
            options.RecreateTargetDatabase = false;
            var again = await copier.CopyAsync(options);

            Assert.True(again.IsSuccess, string.Join("\n", again.Errors.Select(e => e.Message)));
            await using var products = Context<ProductsDbContext>(DatabaseProviderType.Sqlite, target);
            // Two products and one group match the seed exactly; 4 and 2 would mean the first
            // copy's rows stayed in the target.
            Assert.Equal(2, await products.Products.CountAsync());
            Assert.Equal(1, await products.ProductGroups.CountAsync());
        }
        finally
        {
            SqliteConnection.ClearAllPools();
            File.Delete(new SqliteConnectionStringBuilder(target).DataSource);
        }
    }

    [Fact]
    public async Task Copying_a_database_onto_itself_is_refused_even_with_its_settings_reordered()
    {
        using var host = await StartAsync();
        await SeedAsync(host);
        // The target string below names the same file with lower-case keys in reversed order, so a
        // plain string comparison would see two different databases.
        var builder = new SqliteConnectionStringBuilder(host.ConnectionString);
        var copier = host.Resolve<IDatabaseCopyAppService>();

        // The copier must throw InvalidOperationException rather than copy the database onto
        // itself.
        await Assert.ThrowsAsync<InvalidOperationException>(() => copier.CopyAsync(new DatabaseCopyOptions
        {
            SourceProvider = DatabaseProviderType.Sqlite, SourceConnectionString = host.ConnectionString,
            TargetProvider = DatabaseProviderType.Sqlite, TargetConnectionString = $"pooling={builder.Pooling}; data source={builder.DataSource}"
        }));

        // The source still holds both seeded products after the refused copy.
        Assert.Equal(2, Ok(await host.Resolve<IProductAppService>().GetAllAsync()).Count);
    }

    /// <summary>
    /// An EvPos database (SQL Server in the field) with a product group, two products and a
    /// customer, as a SQLite file: the importer's bracketed SELECTs read it the same way.
    /// </summary>
    private static string EvPosSource(string folder)
    {
        // The file sits in the folder the caller passes, with pooling off as for the copy targets.
        var connectionString = $"Data Source={Path.Combine(folder, "evpos.db")};Pooling=False";
        using var connection = new SqliteConnection(connectionString);
        connection.Open();
        using var command = connection.CreateCommand();
        // The source holds one group, two products and one customer. The second product has durum
        // 0 and unit KG, and the customer's code and name carry stray spaces, which the import
        // test expects to be trimmed.
        command.CommandText = """
            CREATE TABLE URUNGRUBU (id INTEGER, grupadi TEXT, durum INTEGER);
            CREATE TABLE URUNLER (id INTEGER, urunkodu TEXT, urunadi TEXT, barkod TEXT, urungrubu TEXT, birim TEXT, kdv INTEGER, fiyat1 REAL, alisfiyati REAL, durum INTEGER);
            CREATE TABLE CARI (id INTEGER, carikodu TEXT, cariadi TEXT, grupadi TEXT, tel TEXT);
            INSERT INTO URUNGRUBU VALUES (3, 'İçecek', 1);
            INSERT INTO URUNLER VALUES (7, 'U7', 'Cola', '8690000000011', 'İçecek', 'Adet', 20, 12.5, 10, 1);
            INSERT INTO URUNLER VALUES (8, 'U8', 'Peynir', '8690000000028', 'İçecek', 'KG', 10, 180, 150, 0);
            INSERT INTO CARI VALUES (5, 'C5 ', ' Ayşe Yılmaz', 'Alıcı', '5551112233');
            """;
        command.ExecuteNonQuery();
        return connectionString;
    }

    /// <summary>
    /// The import screen's app service over the registered SQLite importer, its source pointed at
    /// the SQLite file (the importer builds a SQL Server source from the connection string).
    /// </summary>
    private static async Task<(IImportDatabaseAppService App, List<string> Progress)> ImporterAsync(ZalnoRenTestHost host)
    {
        Ok(await host.Resolve<ICustomerGroupAppService>().AddAsync(new CreateCustomerGroupInput { GroupName = "GENEL", IsActive = true }));
        Ok(await host.Resolve<IProductBrandAppService>().AddAsync(new CreateProductBrandInput { BrandName = "GENEL", IsActive = true }));
        // The EvPos file is written into the same folder as the host's SQLite database.
        var folder = Path.GetDirectoryName(new SqliteConnectionStringBuilder(host.ConnectionString).DataSource)!;
        var source = EvPosSource(folder);
        var app = host.Resolve<IImportDatabaseAppService>();
        // This is the same importer instance the app service wraps, so the handler and the field
        // set on it act on what app calls.
        var service = host.Resolve<ImportDatabaseToSqliteService>();
        var progress = new List<string>();
        // Progress is recorded as step name, value and maximum, for example Products 1/2 after the
        // first of two products.
        service.Progress += (_, e) => progress.Add($"{e.Name} {e.Value}/{e.MaxValue}");
        app.Initialize("", source, "Default", host.ConnectionString, folder);
        // Replaces the private source context factory with one over the SQLite file, after
        // Initialize has run. If that field were renamed, GetField would return null and the !
        // would let a NullReferenceException through.
        typeof(ImportDatabaseToSqliteService).GetField("_sourceContextFactory", BindingFlags.NonPublic | BindingFlags.Instance)!
            .SetValue(service, new GenericDbContextFactory(o => o.UseSqlite(source)));
        return (app, progress);
    }

    [Fact]
    public async Task The_importer_brings_an_evpos_product_group_two_products_and_a_customer_into_the_program_once()
    {
        using var host = await StartAsync();
        var (app, progress) = await ImporterAsync(host);

        // Groups and customers are imported before products, whose group must already be in the
        // program. Products are imported twice to show that the second run adds nothing.
        await app.ImportProductGroups();
        await app.ImportCustomers();
        await app.ImportProducts();
        await app.ImportProducts();

        var products = host.Resolve<IProductAppService>();
        var all = Ok(await products.GetAllAsync()).OrderBy(p => p.ProductName).ToList();
        Assert.Equal(["Cola", "Peynir"], all.Select(p => p.ProductName));
        var cheese = Ok(await products.GetByIdAsync(all[1].Id));
        // KG comes in as kg and durum 0 as Passive, while kdv 10 and fiyat1 180 carry over as Vat
        // and Price1.
        Assert.Equal(("U8", "kg", 180m, "Passive", 10), (cheese.ProductCode, cheese.UnitType, cheese.Price1, cheese.ProductStatu, cheese.Vat));
        var group = Ok(await host.Resolve<IProductGroupAppService>().GetByIdAsync(cheese.ProductGroupId!.Value));
        Assert.Equal("İçecek", group.GroupName);
        var customer = Assert.Single(Ok(await host.Resolve<ICustomerAppService>().GetAllAsync()));
        customer = Ok(await host.Resolve<ICustomerAppService>().GetByIdAsync(customer.Id));
        // The code and the name come in with their spaces trimmed, the customer type is Buyer, and
        // the tel column lands in PhoneNumber.
        Assert.Equal(("C5", "Ayşe Yılmaz", "Buyer", "5551112233"), (customer.CustomerCode, customer.CustomerName, customer.CustomerType, customer.PhoneNumber));
        // There is one report per imported row: 1/1 for the group and for the customer, then 1/2
        // and 2/2 for each of the two product runs.
        Assert.Equal(["ProductGroups 1/1", "Customers 1/1", "Products 1/2", "Products 2/2", "Products 1/2", "Products 2/2"], progress);
    }

    [Fact]
    public async Task Products_whose_group_is_not_in_the_program_stop_the_import_with_the_group_named()
    {
        using var host = await StartAsync();
        var (app, _) = await ImporterAsync(host);

        // ImportProducts runs before any product group is imported, so the EvPos group İçecek is
        // unknown to the program.
        var error = await Assert.ThrowsAsync<InvalidOperationException>(app.ImportProducts);

        Assert.Contains("İçecek", error.Message);
        // The failed import leaves no product behind.
        Assert.Empty(Ok(await host.Resolve<IProductAppService>().GetAllAsync()));
    }
}
