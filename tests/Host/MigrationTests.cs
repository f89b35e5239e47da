/*
 * Runs the Note feature's migrations through the shared test host on a fresh SQLite file. The
 * tests check that the first run creates the feature's tables and that a second run has nothing
 * left to apply. They also check that a malformed connection string comes back as an unsuccessful
 * response, and how SQLite numbers internal ids. Each test builds its own ZalnoRenTestHost, which
 * sets the process-wide HostManager, so the class joins the "HostManager" collection and its tests
 * run one at a time. Tables reads the schema straight from the database file rather than through
 * an EF context.
 */
using Microsoft.Data.Sqlite;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Sqlite;
using Xunit;

namespace ZalnoRen.Tests.Shared;

[Collection("HostManager")]
public class MigrationTests
{
    /// <summary>
    /// Opens its own connection and reads sqlite_master, sorted by name, so the assertion sees the
    /// tables that are really on disk.
    /// </summary>
    private static List<string> Tables(string connectionString)
    {
        using var connection = new SqliteConnection(connectionString);
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name";
        using var reader = command.ExecuteReader();
        var names = new List<string>();
        while (reader.Read()) names.Add(reader.GetString(0));
        return names;
    }

    [Fact]
    public async Task Migration_at_start_creates_the_feature_tables_on_sqlite_and_a_second_start_finds_nothing_pending()
    {
        using var host = ZalnoRenTestHost.Sqlite(new NoteEntityFrameworkCoreModule(), new NoteEntityFrameworkCoreSqliteModule());

        // MigrateAsync keeps only the migrators whose provider is "Sqlite", so Assert.Single needs
        // exactly one SQLite migration service among the loaded modules.
        var (contextName, response) = Assert.Single(await host.MigrateAsync());

        Assert.True(response.IsSuccess, response.Exception?.ToString());
        Assert.Equal(nameof(SqliteNotesDbContext), contextName);
        // Data lists the migrations this run applied: exactly one on a new file.
        Assert.Equal(["20260831101357_Notes_Initial"], response.Data);
        Assert.Contains("Notes", Tables(host.ConnectionString));

        // The same host and file are migrated again; success with an empty list shows the first
        // run was recorded, so nothing is pending.
        var again = Assert.Single(await host.MigrateAsync()).Response;
        Assert.True(again.IsSuccess);
        Assert.Empty(again.Data!);
    }

    [Fact]
    public async Task A_bad_connection_string_gives_an_unsuccessful_response_instead_of_throwing()
    {
        using var host = ZalnoRenTestHost.Sqlite(new NoteEntityFrameworkCoreSqliteModule());

        // The extra keyword makes the connection string invalid for SQLite; the test passes only
        // if the migrator reports the failure in its response instead of throwing out of
        // MigrateAsync.
        var response = Assert.Single(await host.MigrateAsync("Data Source=zalnoren.db;Bogus Keyword=1")).Response;

        Assert.False(response.IsSuccess);
        Assert.NotNull(response.Exception);
    }

    [Fact]
    public async Task Sqlite_internal_ids_number_new_rows_past_the_table_maximum_and_keep_a_given_one()
    {
        using var host = ZalnoRenTestHost.Sqlite(new NoteEntityFrameworkCoreSqliteModule());
        Assert.True(Assert.Single(await host.MigrateAsync()).Response.IsSuccess);
        var factory = host.Resolve<IGenericDbContextFactory<NotesDbContext>>();

        using var context = factory.CreateDbContext();
        var first = new NoteEntity { Remark = "a" };
        var second = new NoteEntity { Remark = "b" };
        // Only this entity gets an explicit InternalId; the others leave it unset for the database
        // to fill.
        var given = new NoteEntity { Remark = "c", InternalId = 10 };
        context.AddRange(first, second);
        await context.SaveChangesAsync();
        context.Add(given);
        await context.SaveChangesAsync();
        var next = new NoteEntity { Remark = "d" };
        context.Add(next);
        await context.SaveChangesAsync();

        // The first two unset rows get 1 and 2, the given 10 is kept, and the next unset row gets
        // 11, one past the table's highest value rather than 3.
        Assert.Equal([1, 2, 10, 11], new[] { first, second, given, next }.Select(n => n.InternalId));
    }
}
