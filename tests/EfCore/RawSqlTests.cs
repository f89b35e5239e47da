/*
 * Runs the SQLite and PostgreSQL raw SQL services through the same steps. Each creates a RawItem
 * table and inserts two items using SQL and parameters built from the RawItem type. It queries
 * them back into NameRow with a positional argument, then lists the tables and columns. The SQLite
 * test uses a temporary database file. The PostgreSQL test runs only when ZR_PG holds a connection
 * string, and works in its own schema, which it drops afterwards.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.PostgreSql.Raw;
using Obmerio.EntityFrameworkCore.Sqlite.Raw;
using Xunit;
using PgExtensions = Obmerio.EntityFrameworkCore.PostgreSql.Raw.EntityExtensions;
using SqliteExtensions = Obmerio.EntityFrameworkCore.Sqlite.Raw.EntityExtensions;

namespace ZalnoRen.Tests.EfCore;

public class RawSqlTests
{
    public sealed class RawItem : Entity<long>
    {
        public string Name { get; set; } = string.Empty;
        public int Quantity { get; set; }
        public DateTime? SoldAt { get; set; }
    }

    public sealed class NameRow
    {
        public string Name { get; set; } = string.Empty;
        public int Quantity { get; set; }
    }

    [Fact]
    public async Task Sqlite_raw_service_inserts_with_built_parameters_and_reads_rows_back()
    {
        var file = Path.Combine(Path.GetTempPath(), $"zr-efcore-{Guid.NewGuid():N}.db");
        var factory = new GenericDbContextFactory(o => o.UseSqlite($"Data Source={file};Pooling=False"));
        using var raw = new SqliteRawService(factory.CreateDbContext);

        Assert.True((await raw.ExecuteSql("CREATE TABLE \"RawItem\" (\"Id\" INTEGER PRIMARY KEY, \"Name\" TEXT NOT NULL, \"Quantity\" INTEGER, \"SoldAt\" TEXT)")).IsSuccess);
        var insertSql = SqliteExtensions.BuildInsertSql(typeof(RawItem), "RawItem");
        // O'Brien carries an apostrophe and reads back intact because values go in as parameters.
        // The second item sets SoldAt while the first leaves it null.
        foreach (var item in new[] { new RawItem { Id = 1, Name = "O'Brien", Quantity = 1 }, new RawItem { Id = 2, Name = "b", Quantity = 5, SoldAt = new DateTime(2024, 1, 2) } })
            Assert.True((await raw.ExecuteSql(insertSql, SqliteExtensions.BuildParameters(item))).IsSuccess);

        // {0} is filled from the argument 1, and both rows qualify with quantities 1 and 5. ORDER
        // BY Id fixes the expected order.
        var rows = await raw.ExecuteSql<NameRow>("SELECT \"Name\", \"Quantity\" FROM \"RawItem\" WHERE \"Quantity\" >= {0} ORDER BY \"Id\"", 1);
        Assert.True(rows.IsSuccess);
        Assert.Equal(new[] { "O'Brien", "b" }, rows.Data.Select(r => r.Name));

        Assert.Equal(new[] { "Id", "Name", "Quantity", "SoldAt" }, (await raw.GetColumns("RawItem")).OrderBy(c => c.Position).Select(c => c.Name));
        Assert.Equal("RawItem", Assert.Single(await raw.GetTables()).TableName);

        var failed = await raw.ExecuteSql<NameRow>("SELECT \"Name\" FROM \"Missing\" WHERE \"Quantity\" = {0}", 1);
        // A query against a table that does not exist comes back as a failed result, not an
        // exception.
        Assert.False(failed.IsSuccess);
    }

    [Fact]
    public async Task PostgreSql_raw_service_inserts_with_built_parameters_and_reads_rows_back()
    {
        var connectionString = Environment.GetEnvironmentVariable("ZR_PG");
        // Without ZR_PG the test returns early and passes without contacting a server.
        if (string.IsNullOrWhiteSpace(connectionString)) return;

        // Eight hex characters of a new Guid give each run its own schema name.
        var schema = "zr_efcore_" + Guid.NewGuid().ToString("N")[..8];
        var factory = new GenericDbContextFactory(o => o.UseNpgsql(connectionString));
        using var raw = new PostgreSqlRawService(factory.CreateDbContext);
        try
        {
            Assert.True((await raw.ExecuteSql($"CREATE SCHEMA {schema}; CREATE TABLE {schema}.\"RawItem\" (\"Id\" bigint PRIMARY KEY, \"Name\" text NOT NULL, \"Quantity\" integer, \"SoldAt\" timestamp)")).IsSuccess);
            var insertSql = PgExtensions.BuildInsertSql(typeof(RawItem), schema, "RawItem");
            foreach (var item in new[] { new RawItem { Id = 1, Name = "O'Brien", Quantity = 1 }, new RawItem { Id = 2, Name = "b", Quantity = 5, SoldAt = new DateTime(2024, 1, 2) } })
                Assert.True((await raw.ExecuteSql(insertSql, PgExtensions.BuildParameters(item))).IsSuccess);

            // The doubled braces in the interpolated string leave a literal {0} placeholder for
            // the argument 1.
            var rows = await raw.ExecuteSql<NameRow>($"SELECT \"Name\", \"Quantity\" FROM {schema}.\"RawItem\" WHERE \"Quantity\" >= {{0}} ORDER BY \"Id\"", 1);
            Assert.True(rows.IsSuccess);
            Assert.Equal(new[] { "O'Brien", "b" }, rows.Data.Select(r => r.Name));

            Assert.Equal("RawItem", Assert.Single(await raw.GetTables(schema)).TableName);
            Assert.Equal(new[] { "Id", "Name", "Quantity", "SoldAt" }, (await raw.GetColumns("RawItem", schema)).OrderBy(c => c.Position).Select(c => c.Name));
            Assert.False(string.IsNullOrEmpty(await raw.GetDbName()));
        }
        finally
        {
            // CASCADE drops the table along with the schema. Placing this in finally makes it run
            // even when an assertion fails.
            await raw.ExecuteSql($"DROP SCHEMA IF EXISTS {schema} CASCADE");
        }
    }
}
