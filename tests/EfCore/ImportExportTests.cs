/*
 * Checks the CSV import and export paths through real Autofac containers. The import test
 * registers one importable entity keyed by Code and a delegate that builds SQLite-backed
 * ImportDbContext instances. It runs a logged CSV import, then a narrower second import against
 * the same database file, reading the rows back with new contexts after each. The export test
 * writes two items through the exporting module's CsvExportRunner. It then parses the output with
 * CsvStreamReader to show that values containing commas and quotes come back unchanged.
 */
using System.Globalization;
using System.Text;
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Exporting;
using Obmerio.Exporting.Abstractions;
using Obmerio.Exporting.Runners;
using Obmerio.Importing;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Csv;
using Obmerio.Importing.Entities;
using Obmerio.Importing.Execution;
using Obmerio.Importing.Mapping;
using Obmerio.Importing.Runners;
using Xunit;
using ZalnoRen.Tests.Shared;

namespace ZalnoRen.Tests.EfCore;

public sealed class ImportProduct : Entity<Guid>
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public int Quantity { get; set; }
}

public sealed class ImportDbContext(DbContextOptions<ImportDbContext> options) : DbContext(options)
{
    public DbSet<ImportProduct> Products => Set<ImportProduct>();
}

public class ImportExportTests
{
    private sealed class Definitions : IImportableEntityDefinitionProvider
    {
        /// <summary>
        /// Declares the single importable entity with Code as its alternate key. The test takes
        /// AlternateKeyProperties[0] as the business key for mapping and upserting.
        /// </summary>
        public List<ImportableEntityDefinition> GetImportableEntityDefinitions() =>
            [new("ImportProduct", "ImportProducts", typeof(ImportProduct).FullName!, ["Code"])];
    }

    private static Autofac.IContainer BuildImportContainer(DbContextOptions<ImportDbContext> options, string root)
    {
        var builder = new ContainerBuilder();
        builder.RegisterModule<ObmerioImportingModule>();
        builder.RegisterInstance<ITranslationSource>(new KeyTranslations(" {0}"));
        builder.RegisterInstance<IAppInfo>(new TestAppInfo(root));
        builder.RegisterInstance<IImportableEntityDefinitionProvider>(new Definitions());
        // The delegate builds a new ImportDbContext on every call, all on the same options and so
        // the same database file.
        builder.RegisterInstance(new EntityDbContextRegistration(typeof(ImportProduct), () => new ImportDbContext(options)));
        return builder.Build();
    }

    [Fact]
    public async Task Csv_import_upserts_good_rows_by_business_key_and_reports_the_bad_row()
    {
        var root = Directory.CreateTempSubdirectory("zr-import-").FullName;
        // Pooling=False turns off Microsoft.Data.Sqlite connection pooling, so a context's
        // connection closes when the context is disposed.
        var options = new DbContextOptionsBuilder<ImportDbContext>().UseSqlite($"Data Source={Path.Combine(root, "import.db")};Pooling=False").Options;
        using (var db = new ImportDbContext(options)) db.Database.EnsureCreated();
        using var container = BuildImportContainer(options, root);

        // As CsvImporterViewModel: entity from the registry, upserter from the factory, the runner wrapped for logging.
        var import = Assert.Single(container.Resolve<IEntityTypeRegistry>().GetEntities());
        var key = import.AlternateKeyProperties[0];
        var translations = container.Resolve<ITranslationSource>();
        // Maps the CSV headers Kod, Ad and Adet onto Code, Name and Quantity.
        var mapping = new EntityMapping(import.Type, key, [new("Kod", "Code"), new("Ad", "Name"), new("Adet", "Quantity")]);
        // Row 3 has no name, which the NOT NULL column refuses.
        var csv = "Kod;Ad;Adet\nA1;Apple;3\nB2;;4\nC3;Cherry;5\n";

        var upserter = container.Resolve<EfCoreEntityUpserterFactory>().Create(new EntityImportDefinition(import.Name, import.Type, key));
        var runner = new CsvImportRunnerWithLogging(new CsvImportRunner(upserter, translations), container.Resolve<IAppInfo>(), translations);
        // RunAsync returns the summary, the per-row records and the path of the log it wrote.
        var (summary, records, logPath) = await runner.RunAsync(new MemoryStream(Encoding.UTF8.GetBytes(csv)), mapping, ImportOptions.Default);

        // There are three data rows: A1 and C3 are inserted and B2 fails, giving 3, 2 and 1.
        Assert.Equal((3, 2, 1), (summary.Total, summary.Inserted, summary.Errors));
        // B2 sits on the file's third line counting the header, which is the RowNumber expected on
        // the error record.
        Assert.Equal(3, Assert.Single(records, r => r.Operation == ImportOperation.Error).RowNumber);
        Assert.Contains("Errors: 1", await File.ReadAllTextAsync(logPath));
        using (var db = new ImportDbContext(options))
            Assert.Equal(new[] { "A1:Apple:3", "C3:Cherry:5" }, db.Products.OrderBy(p => p.Code).Select(p => p.Code + ":" + p.Name + ":" + p.Quantity).ToArray());

        // A second file with a known key updates only its mapped columns of that row instead of adding another.
        var again = new CsvImportRunner(container.Resolve<EfCoreEntityUpserterFactory>().Create(new EntityImportDefinition(import.Name, import.Type, key)), translations);
        var quantityOnly = new EntityMapping(import.Type, key, [new("Kod", "Code"), new("Adet", "Quantity")]);
        var (second, _) = await again.RunAsync(new MemoryStream(Encoding.UTF8.GetBytes("Kod;Adet\nC3;9\n")), quantityOnly, ImportOptions.Default);
        // The single row changes C3's Quantity from 5 to 9, and the summary counts it under
        // Updated, not Inserted.
        Assert.Equal(1, second.Updated);
        using (var db = new ImportDbContext(options))
            Assert.Equal(new[] { "A1:Apple:3", "C3:Cherry:9" }, db.Products.OrderBy(p => p.Code).Select(p => p.Code + ":" + p.Name + ":" + p.Quantity).ToArray());
    }

    public sealed class ExportItem
    {
        public string Name { get; set; } = string.Empty;
        public decimal Price { get; set; }
        public string? Note { get; set; }
    }

    private sealed class ExportItemDefinition : IExportableEntityDefinition
    {
        public string EntityName => "ExportItem";
        public Type EntityType => typeof(ExportItem);
        /// <summary>
        /// Each field pairs a name with its CSV header. Price also has a formatter, so 12.5m is
        /// written as 12.50 and 3m as 3.00 in any current culture.
        /// </summary>
        public IReadOnlyList<ExportFieldDefinition> Fields { get; } =
        [
            new("name", "Name"),
            new("Price", "Price, TRY", v => ((decimal)v!).ToString("0.00", CultureInfo.InvariantCulture)),
            new("Note", "Note"),
        ];
    }

    [Fact]
    public async Task Csv_export_writes_two_items_that_read_back_unchanged()
    {
        var builder = new ContainerBuilder();
        builder.RegisterModule<ObmerioExportingModule>();
        builder.RegisterInstance<IExportableEntityDefinition>(new ExportItemDefinition());
        using var container = builder.Build();

        var definition = container.Resolve<IExportableEntityDefinitionProvider>().GetByType(typeof(ExportItem))!;
        // The first item has a comma in Name and double quotes in Note, and the second has no
        // Note. The round trip therefore covers quoting, escaping and a null value.
        ExportItem[] items = [new() { Name = "Dried figs, 1 kg", Price = 12.5m, Note = "say \"hi\"" }, new() { Name = "Tea", Price = 3m }];
        using var stream = new MemoryStream();
        await container.Resolve<CsvExportRunner>().RunAsync(items, definition, stream);

        // Rewinds the written stream so the reader starts at the header line.
        stream.Position = 0;
        var rows = new List<IReadOnlyDictionary<string, string?>>();
        // The reader splits on commas and takes the first line as headers, including "Price, TRY".
        // It keeps whitespace, so values compare exactly.
        await CsvStreamReader.ReadAsync(stream, new CsvReaderOptions(',', HasHeaders: true, TrimWhitespaces: false), (row, _) => { rows.Add(row.Fields); return Task.CompletedTask; });

        Assert.Equal(2, rows.Count);
        Assert.Equal(("Dried figs, 1 kg", "12.50", "say \"hi\""), (rows[0]["Name"], rows[0]["Price, TRY"], rows[0]["Note"]));
        // The second item's null Note reads back as an empty string.
        Assert.Equal(("Tea", "3.00", ""), (rows[1]["Name"], rows[1]["Price, TRY"], rows[1]["Note"]));
    }
}
