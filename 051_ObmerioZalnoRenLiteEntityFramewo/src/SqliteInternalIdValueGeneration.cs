/*
 * Gives newly added ZalnoRenEntity rows sequential integer InternalId values just before a save
 * runs. The extension method registers one shared interceptor, and both its sync and async save
 * hooks walk the change tracker. For each added entity whose InternalId is still 0, they ask the
 * value generator for a number. The generator opens the context's connection if needed, makes sure
 * a per-table counter table exists, and bumps and returns that table's counter in one upsert
 * statement.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.ValueGeneration;
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System;
using System.Data;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

public static class SqliteInternalIdValueGeneration
{
    public static DbContextOptionsBuilder UseZalnoRenInternalIdGeneration(this DbContextOptionsBuilder optionsBuilder)
    {
        optionsBuilder.AddInterceptors(SqliteInternalIdSaveChangesInterceptor.Instance);

        return optionsBuilder;
    }
}

public sealed class SqliteInternalIdSaveChangesInterceptor : SaveChangesInterceptor
{
    public static SqliteInternalIdSaveChangesInterceptor Instance { get; } = new();

    public override InterceptionResult<int> SavingChanges(
        DbContextEventData eventData,
        InterceptionResult<int> result)
    {
        GenerateInternalIds(eventData.Context);

        return result;
    }

    public override ValueTask<InterceptionResult<int>> SavingChangesAsync(
        DbContextEventData eventData,
        InterceptionResult<int> result,
        CancellationToken cancellationToken = default)
    {
        GenerateInternalIds(eventData.Context);

        // The work is synchronous, so the unchanged result is wrapped in a completed ValueTask and
        // the save goes ahead as normal.
        return new ValueTask<InterceptionResult<int>>(result);
    }

    private static void GenerateInternalIds(DbContext? context)
    {
        if (context is null) return;

        var generator = new SqliteInternalIdValueGenerator();

        foreach (var entry in context.ChangeTracker.Entries<ZalnoRenEntity>())
        {
            // Skipping entities that are not added, or whose InternalId is nonzero, keeps
            // explicitly set numbers and leaves existing rows alone.
            if (entry.State != EntityState.Added || entry.Entity.InternalId != 0) continue;

            entry.Entity.InternalId = generator.Next(entry);
        }
    }
}

public sealed class SqliteInternalIdValueGenerator : ValueGenerator<int>
{
    /// <summary>
    /// False, because numbers come from the database and are final, so EF Core keeps them after
    /// saving.
    /// </summary>
    public override bool GeneratesTemporaryValues => false;

    public override int Next(EntityEntry entry)
    {
        // The counter is keyed by table name, so an entity type without a table mapping throws
        // here.
        var tableName = entry.Metadata.GetTableName()
                        ?? throw new InvalidOperationException("No table mapping was found for " + entry.Metadata.DisplayName() + ".");
        var connection = entry.Context.Database.GetDbConnection();
        // Closing only a connection that was closed on entry leaves a connection the context
        // already holds open, for example inside a transaction, still usable.
        var shouldClose = connection.State != ConnectionState.Open;

        if (shouldClose) connection.Open();

        try
        {
            EnsureSequenceTable(connection);

            return GetNextValue(connection, tableName);
        }
        finally
        {
            if (shouldClose) connection.Close();
        }
    }

    private static void EnsureSequenceTable(DbConnection connection)
    {
        using var command = connection.CreateCommand();

        command.CommandText = """
            CREATE TABLE IF NOT EXISTS "__ZalnoRenInternalIdSequences" (
                "TableName" TEXT NOT NULL PRIMARY KEY,
                "LastValue" INTEGER NOT NULL
            );
            """;
        command.ExecuteNonQuery();
    }

    private static int GetNextValue(DbConnection connection, string tableName)
    {
        // The table name goes into a quoted SQL identifier, where it can't be a parameter, so
        // embedded quotes are doubled.
        var escapedTableName = tableName.Replace("\"", "\"\"", StringComparison.Ordinal);
        using var command = connection.CreateCommand();

        // If the table's highest InternalId is 7, the first call inserts and returns 8, and a
        // second call in the same save returns 9 from LastValue + 1. If rows with ids up to 12
        // were later added directly, the next call returns MAX(10, 13) = 13. WHERE true lets
        // SQLite parse ON CONFLICT after a SELECT ... FROM instead of reading it as a join clause.
        command.CommandText =
            $$"""
            INSERT INTO "__ZalnoRenInternalIdSequences" ("TableName", "LastValue")
            SELECT $tableName, COALESCE(MAX("InternalId"), 0) + 1
            FROM "{{escapedTableName}}"
            WHERE true
            ON CONFLICT("TableName") DO UPDATE SET
                "LastValue" = MAX(
                    "__ZalnoRenInternalIdSequences"."LastValue" + 1,
                    (SELECT COALESCE(MAX("InternalId"), 0) + 1 FROM "{{escapedTableName}}")
                )
            RETURNING "LastValue";
            """;

        var parameter = command.CreateParameter();

        parameter.ParameterName = "$tableName";
        parameter.Value = tableName;
        command.Parameters.Add(parameter);

        // ExecuteScalar yields the RETURNING value, which Convert.ToInt32 narrows, throwing if it
        // exceeds int range.
        return Convert.ToInt32(command.ExecuteScalar());
    }
}
