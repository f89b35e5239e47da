/*
 * Copies the rows of a fixed list of module entities from a source database to a target database,
 * where each side can be SQL Server, SQLite or PostgreSQL. CopyAsync checks the options and picks
 * the entity definitions. It can drop the target, then runs the migrations for each distinct
 * context, and can clear the target's rows. Each entity is then copied in its own target
 * transaction through a generic method that is called by reflection. That method reads source
 * pages ordered by Id, detaches the related entities, turns DateTime values into UTC and inserts
 * each page. On SQL Server it keeps integer identity keys, and on PostgreSQL it moves the serial
 * sequence. Each stage reports progress or an error through events and then rethrows, while
 * cancellations pass through without an error event.
 */
using System.Reflection;
using System.Text;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.DatabaseCopier;

public class DatabaseCopierService : IDatabaseCopierService
{
    /// <summary>
    /// Injected migrators for every provider. MigrateTargetDatabaseAsync keeps only those whose
    /// ProviderName matches the target and pairs them to contexts by a ContextName suffix.
    /// </summary>
    private readonly IEnumerable<IMigrationService> _migrationServices;

    public DatabaseCopierService(
        IEnumerable<IMigrationService> migrationServices)
    {
        _migrationServices = migrationServices;
    }

    /// <summary>
    /// Raised once per entity before paging starts, with 0 copied, and again after each persisted
    /// batch.
    /// </summary>
    public event EventHandler<DatabaseCopyProgressEventArgs>? ProgressChanged;

    /// <summary>
    /// Raised just before a failing stage rethrows. It is never raised for
    /// OperationCanceledException, because every catch filter excludes it.
    /// </summary>
    public event EventHandler<DatabaseCopyErrorEventArgs>? ErrorOccurred;

    /// <summary>
    /// Only the per-table stages pass entityName, and only the fetch and persist stages also pass
    /// the batch offset.
    /// </summary>
    private void RaiseError(
        DatabaseCopyErrorStage stage,
        Exception ex,
        string? entityName = null,
        int? offset = null)
    {
        ErrorOccurred?.Invoke(this, new DatabaseCopyErrorEventArgs(stage, ex, entityName, offset));
    }

    public async Task CopyAsync(DatabaseCopyOptions options, CancellationToken cancellationToken = default)
    {
        // Both checks run before anything touches the target, so bad options or identical
        // databases fail without side effects.
        ValidateOptions(options);
        EnsureDifferentDatabases(options);

        var entityDefinitions = GetEntityDefinitions(options);

        // EnsureDeletedAsync drops the whole target database, not only one module's tables. The
        // migration step that follows rebuilds the schema from nothing.
        if (options.RecreateTargetDatabase)
        {
            try
            {
                await EnsureTargetDatabaseDeletedAsync(options, entityDefinitions, cancellationToken);
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                RaiseError(DatabaseCopyErrorStage.DeleteTargetDatabase, ex);
                throw;
            }
        }

        try
        {
            await MigrateTargetDatabaseAsync(options, entityDefinitions, cancellationToken);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            RaiseError(DatabaseCopyErrorStage.MigrateTargetDatabase, ex);
            throw;
        }

        // Clearing is skipped after a recreate because the freshly migrated database holds no
        // rows.
        if (!options.RecreateTargetDatabase && options.ClearTargetDataBeforeCopy)
        {
            try
            {
                await ClearTargetDataAsync(options, entityDefinitions, cancellationToken);
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                RaiseError(DatabaseCopyErrorStage.ClearTargetData, ex);
                throw;
            }
        }

        // Every entity gets fresh source and target contexts and its own transaction. A failure on
        // a later entity therefore leaves the entities committed before it in the target.
        foreach (var definition in entityDefinitions)
        {
            cancellationToken.ThrowIfCancellationRequested();

            await using var sourceContext = definition.CreateDbContext(options.SourceConnectionString, options.SourceProvider);
            await using var targetContext = definition.CreateDbContext(options.TargetConnectionString, options.TargetProvider);

            // The target transaction wraps every batch of this entity, so a failure midway leaves
            // none of the entity's rows behind.
            await using var transaction = await targetContext.Database.BeginTransactionAsync(cancellationToken);

            try
            {
                // CopyEntityAsync is generic over the CLR entity type, which is known only at run
                // time, so it is closed and invoked through reflection. Because it is async, its
                // exceptions come out of the awaited task rather than as
                // TargetInvocationException.
                await ((Task)CopyEntityMethod
                    .MakeGenericMethod(definition.EntityType)
                    .Invoke(this, new object?[]
                    {
                        sourceContext,
                        targetContext,
                        options,
                        definition,
                        cancellationToken
                    })!);

                // Committing only after all batches means an exception skips this line, and
                // disposing the uncommitted transaction rolls it back.
                await transaction.CommitAsync(cancellationToken);
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                // Any failure that reaches this point is reported with the table name but without
                // an offset.
                RaiseError(DatabaseCopyErrorStage.CopyEntity, ex, definition.TableName);
                throw;
            }
        }
    }

    private static async Task EnsureTargetDatabaseDeletedAsync(
        DatabaseCopyOptions options,
        IReadOnlyList<EntityCopyDefinition> entityDefinitions,
        CancellationToken cancellationToken)
    {
        // Any definition's context can drop the database. GetEntityDefinitions never returns an
        // empty list, so index 0 always exists.
        var first = entityDefinitions[0];
        await using var context = first.CreateDbContext(options.TargetConnectionString, options.TargetProvider);
        await context.Database.EnsureDeletedAsync(cancellationToken);
    }

    /// <summary>
    /// Maps the provider enum to the names that IMigrationService.ProviderName is compared against.
    /// An unknown value throws, which surfaces as a migration-stage error.
    /// </summary>
    private static string ProviderNameFromType(DatabaseProviderType provider) => provider switch
    {
        DatabaseProviderType.SqlServer => "MsSql",
        DatabaseProviderType.Sqlite => "Sqlite",
        DatabaseProviderType.PostgreSql => "Npgsql",
        _ => throw new NotSupportedException($"Unsupported provider type: {provider}")
    };

    private async Task MigrateTargetDatabaseAsync(
        DatabaseCopyOptions options,
        IReadOnlyList<EntityCopyDefinition> entityDefinitions,
        CancellationToken cancellationToken)
    {
        var providerName = ProviderNameFromType(options.TargetProvider);
        // Several definitions share one context, for example the three that use CasesDbContext, so
        // each context type is migrated only once.
        var processedContextTypes = new HashSet<Type>();
        var migrators = _migrationServices.Where(s => s.ProviderName == providerName).ToList();

        // Every migrator for the provider is initialised against the target before any migration
        // runs. The matched migrator is initialised again just before its MigrateAsync.
        foreach (var migrator in migrators)
        {
            await migrator.InitAsync(options.TargetConnectionString);
        }

        // Only contexts used by the selected definitions are migrated, in the order they first
        // appear in the list.
        foreach (var definition in entityDefinitions)
        {
            // Avoid running the same context more than once.
            if (!processedContextTypes.Add(definition.DbContextType))
            {
                continue;
            }

            // Matches by suffix, so a ContextName ending in "ProductsDbContext" serves the
            // ProductsDbContext type. The first matching migrator wins, and finding none aborts
            // the whole copy.
            var migrationService = migrators.FirstOrDefault(s =>
                s.ContextName.EndsWith(definition.DbContextType.Name, StringComparison.Ordinal));

            if (migrationService is null)
            {
                throw new InvalidOperationException(
                    $"No IMigrationService found for context '{definition.DbContextType.Name}' and provider '{providerName}'.");
            }

            await migrationService.InitAsync(options.TargetConnectionString);
            await migrationService.MigrateAsync();
        }
    }

    /// <summary>
    /// A null or empty selection returns every definition. Otherwise names are matched against
    /// TableName ignoring case, unknown names are ignored, and the result keeps the fixed list's
    /// order rather than the order of the selection.
    /// </summary>
    private static IReadOnlyList<EntityCopyDefinition> GetEntityDefinitions(
        DatabaseCopyOptions options)
    {
        if (options.SelectedEntityNames is null || options.SelectedEntityNames.Count == 0)
        {
            return EntityDefinitions;
        }

        var selectedEntityNames =
            new HashSet<string>(options.SelectedEntityNames, StringComparer.OrdinalIgnoreCase);

        var selectedDefinitions =
            EntityDefinitions
                .Where(x => selectedEntityNames.Contains(x.TableName))
                .ToList();

        // The copy is refused only when the selection was non-empty yet none of its names matched.
        if (selectedDefinitions.Count == 0)
        {
            throw new InvalidOperationException("No entities selected for copy.");
        }

        return selectedDefinitions;
    }

    private static async Task ClearTargetDataAsync(
        DatabaseCopyOptions options,
        IReadOnlyList<EntityCopyDefinition> entityDefinitions,
        CancellationToken cancellationToken)
    {
        // Deletes in the reverse of the copy order, so tables copied later are emptied before the
        // ones copied earlier.
        foreach (var definition in entityDefinitions.Reverse())
        {
            cancellationToken.ThrowIfCancellationRequested();

            await using var targetContext =
                definition.CreateDbContext(options.TargetConnectionString, options.TargetProvider);

            // ClearEntityDataAsync is static, so the reflection call passes null as the target
            // instance.
            await ((Task)ClearEntityMethod
                .MakeGenericMethod(definition.EntityType)
                .Invoke(null, new object?[]
                {
                    targetContext,
                    cancellationToken
                })!);
        }
    }

    private static Task ClearEntityDataAsync<TEntity>(
        DbContext targetContext,
        CancellationToken cancellationToken)
        where TEntity : class
    {
        // ExecuteDeleteAsync sends one set-based DELETE without loading or tracking the rows.
        return targetContext.Set<TEntity>().ExecuteDeleteAsync(cancellationToken);
    }

    private async Task CopyEntityAsync<TEntity>(
        DbContext sourceContext,
        DbContext targetContext,
        DatabaseCopyOptions options,
        EntityCopyDefinition definition,
        CancellationToken cancellationToken)
        where TEntity : class
    {
        // This flag makes the finally block turn IDENTITY_INSERT off only when this call turned it
        // on.
        var identityInsertEnabled = false;

        // SQL Server rejects explicit values for int identity columns unless IDENTITY_INSERT is
        // on. Turning it on lets source key values be copied unchanged.
        if (options.TargetProvider == DatabaseProviderType.SqlServer)
        {
            var entityType = targetContext.Model.FindEntityType(typeof(TEntity));

            if (entityType != null)
            {
                if (HasGeneratedIntegerPrimaryKey(entityType))
                {
                    await EnableSqlServerIdentityInsertAsync(
                        targetContext,
                        entityType,
                        cancellationToken);

                    identityInsertEnabled = true;
                }
            }
        }

        try
        {
            // The count is taken once, so source rows added during the copy past this total are
            // not read.
            var total = await sourceContext.Set<TEntity>().CountAsync(cancellationToken);
            ProgressChanged?.Invoke(
                this,
                new DatabaseCopyProgressEventArgs(options.TargetProvider,options.TargetConnectionString, definition.TableName, 0, total, 0, $"Copying {definition.TableName}..."));

            var overallCopied = 0;

            // Example: with total 2500 and BatchSize 1000, offsets are 0, 1000 and 2000, and the
            // last page holds 500 rows. With total 0 the loop never runs, and only the start event
            // fires.
            for (var offset = 0; offset < total; offset += options.BatchSize)
            {
                cancellationToken.ThrowIfCancellationRequested();

                List<TEntity> batch;

                try
                {
                    // Paging uses Skip/Take over a stable order by the "Id" shadow or mapped
                    // property, so every copied entity must have a Guid column named Id; without
                    // the OrderBy, pages could overlap or skip rows.
                    batch =
                        await sourceContext.Set<TEntity>()
                            .AsNoTracking()
                            .OrderBy(e => EF.Property<Guid>(e, "Id"))
                            .Skip(offset)
                            .Take(options.BatchSize)
                            .ToListAsync(cancellationToken);
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    RaiseError(
                        DatabaseCopyErrorStage.FetchBatch,
                        ex,
                        definition.TableName,
                        offset);

                    throw;
                }

                try
                {
                    // Navigations declared on the principal side, pointing at dependents, are
                    // reset so AddRange inserts only this entity's rows. A generic property type
                    // gets an empty List, anything else gets null, and dependent-side navigations
                    // are left as they are.
                    ClearNavigationProperties(batch, targetContext.Model.FindEntityType(typeof(TEntity))!);
                    // Rewrites DateTime values as UTC before insert so the rows carry a consistent
                    // Kind whichever provider they came from.
                    NormalizeDateTimeProperties(batch, targetContext.Model.FindEntityType(typeof(TEntity))!);

                    targetContext.Set<TEntity>().AddRange(batch);

                    await targetContext.SaveChangesAsync(cancellationToken);

                    // Clearing the tracker after each save stops entities from earlier batches
                    // piling up in the context.
                    targetContext.ChangeTracker.Clear();
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    RaiseError(
                        DatabaseCopyErrorStage.PersistBatch,
                        ex,
                        definition.TableName,
                        offset);

                    throw;
                }

                // Example: offset 2000, BatchSize 1000 and total 2500 give min(3000, 2500) = 2500
                // rows copied so far.
                var copied = Math.Min(offset + options.BatchSize, total);

                // Explicit key values do not advance a PostgreSQL serial sequence, so after each
                // batch the sequence is moved to the current maximum key.
                if (options.TargetProvider == DatabaseProviderType.PostgreSql &&
                    HasGeneratedIntegerPrimaryKey(targetContext.Model.FindEntityType(typeof(TEntity))))
                {
                    await ResetPostgreSqlSequenceAsync(targetContext, targetContext.Model.FindEntityType(typeof(TEntity))!, cancellationToken);
                }

                // The sixth argument is this batch's row count. For example, a previous total of
                // 2000 and a new total of 2500 give 500.
                ProgressChanged?.Invoke(
                    this,
                    new DatabaseCopyProgressEventArgs(options.TargetProvider,options.TargetConnectionString, definition.TableName, copied, total, Math.Abs(overallCopied - copied), $"Copied {copied} rows."));

                overallCopied = copied;
            }
        }
        finally
        {
            // Runs on success, failure or cancellation alike, so the table's IDENTITY_INSERT
            // setting does not stay on for the session.
            if (identityInsertEnabled)
            {
                var entityType = targetContext.Model.FindEntityType(typeof(TEntity))!;

                await DisableSqlServerIdentityInsertAsync(
                    targetContext,
                    entityType,
                    cancellationToken);
            }
        }
    }

    /// <summary>
    /// Uses setval with COALESCE(MAX, 1) and a flag telling whether MAX exists. With rows present,
    /// the next value becomes max + 1. With an empty table, the sequence is set to 1 but marked
    /// uncalled, so the next value is 1.
    /// </summary>
    private static async Task ResetPostgreSqlSequenceAsync(
        DbContext context,
        IEntityType entityType,
        CancellationToken cancellationToken)
    {
        // A null schema is treated as PostgreSQL's default "public" schema.
        var schema = entityType.GetSchema() ?? "public";
        var table = entityType.GetTableName()!;

        var storeObject = StoreObjectIdentifier.Table(table, schema);

        // Single assumes a one-column key, which holds because the caller first checks
        // HasGeneratedIntegerPrimaryKey.
        var keyProperty =
            entityType.FindPrimaryKey()!.Properties.Single();

        // Prefers the column name mapped for this table and falls back to the property's default
        // column name.
        var column =
            keyProperty.GetColumnName(storeObject)
            ?? keyProperty.GetColumnName();

        // The quoted table name is used both as an identifier in FROM and as a string argument to
        // pg_get_serial_sequence. It is therefore identifier-escaped here and literal-escaped
        // again where it is embedded in quotes.
        var quotedTable =
            $"\"{EscapePostgreSqlIdentifier(schema)}\".\"{EscapePostgreSqlIdentifier(table)}\"";

        var sql =
            $"SELECT setval(pg_get_serial_sequence('{EscapePostgreSqlStringLiteral(quotedTable)}', '{EscapePostgreSqlStringLiteral(column!)}'), COALESCE(MAX(\"{EscapePostgreSqlIdentifier(column!)}\"), 1), MAX(\"{EscapePostgreSqlIdentifier(column!)}\") IS NOT NULL) FROM {quotedTable};";

        await context.Database.ExecuteSqlRawAsync(sql, cancellationToken);
    }

    private static bool HasGeneratedIntegerPrimaryKey(
    IEntityType? entityType)
    {
        // A null entity type or a keyless entity yields null here, so the method returns false.
        var primaryKey =
            entityType?.FindPrimaryKey()
            ?.Properties
            .SingleOrDefault();

        // True only for an int key generated on add. Keys of other types, such as long or Guid,
        // return false.
        return primaryKey is not null &&
               primaryKey.ClrType == typeof(int) &&
               primaryKey.ValueGenerated ==
               ValueGenerated.OnAdd;
    }

    /// <summary>
    /// SET IDENTITY_INSERT lasts only for the session. Opening the connection explicitly keeps EF
    /// on that same connection for the inserts, and the disable step closes it.
    /// </summary>
    private static async Task EnableSqlServerIdentityInsertAsync(
        DbContext context,
        IEntityType entityType,
        CancellationToken cancellationToken)
    {
        // A null schema is treated as SQL Server's default "dbo" schema.
        var schema =
            entityType.GetSchema() ?? "dbo";

        var table =
            entityType.GetTableName()!;

        await context.Database.OpenConnectionAsync(
            cancellationToken);

        await context.Database.ExecuteSqlRawAsync(
            $"SET IDENTITY_INSERT {EscapeSqlServerIdentifier(schema)}" +
            $".{EscapeSqlServerIdentifier(table)} ON",
            cancellationToken);
    }

    private static async Task DisableSqlServerIdentityInsertAsync(
        DbContext context,
        IEntityType entityType,
        CancellationToken cancellationToken)
    {
        var schema =
            entityType.GetSchema() ?? "dbo";

        var table =
            entityType.GetTableName()!;

        // Turns the setting off on the same session that the enable step opened. Closing the
        // connection afterwards balances the explicit OpenConnectionAsync.
        await context.Database.ExecuteSqlRawAsync(
            $"SET IDENTITY_INSERT {EscapeSqlServerIdentifier(schema)}" +
            $".{EscapeSqlServerIdentifier(table)} OFF",
            cancellationToken);

        await context.Database.CloseConnectionAsync();
    }

    private static string EscapeSqlServerIdentifier(string name)
    {
        // Brackets quote the name, and a closing bracket inside it is doubled, for example a]b
        // becomes [a]]b].
        return "[" + name.Replace("]", "]]", StringComparison.Ordinal) + "]";
    }

    private static string EscapePostgreSqlStringLiteral(string value)
    {
        // Doubles single quotes for use inside a '...' literal, for example O'Neil becomes
        // O''Neil.
        return value.Replace("'", "''", StringComparison.Ordinal);
    }

    private static string EscapePostgreSqlIdentifier(string value)
    {
        // Doubles double quotes; the caller adds the surrounding quotes, for example a"b becomes
        // a""b inside "...".
        return value.Replace("\"", "\"\"", StringComparison.Ordinal);
    }

    private static void ValidateOptions(DatabaseCopyOptions options)
    {
        // Checked first because every later check reads a property of options.
        if (options is null)
        {
            throw new ArgumentNullException(nameof(options));
        }

        if (string.IsNullOrWhiteSpace(options.SourceConnectionString))
        {
            throw new ArgumentException("Source connection string is required.", nameof(options));
        }

        if (string.IsNullOrWhiteSpace(options.TargetConnectionString))
        {
            throw new ArgumentException("Target connection string is required.", nameof(options));
        }

        // A zero batch size would never advance the paging offset, and a negative one would move
        // it backwards.
        if (options.BatchSize <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(options.BatchSize), "Batch size must be greater than zero.");
        }
    }

    /// <summary>
    /// Databases on different providers are always taken as different. For the same provider, the
    /// two normalised connection strings are compared ignoring case.
    /// </summary>
    private static void EnsureDifferentDatabases(DatabaseCopyOptions options)
    {
        if (options.SourceProvider != options.TargetProvider)
        {
            return;
        }

        var source = NormalizeConnectionString(options.SourceConnectionString);
        var target = NormalizeConnectionString(options.TargetConnectionString);

        if (string.Equals(source, target, StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidOperationException("Source and target databases must be different.");
        }
    }

    /// <summary>
    /// Parses the string into key/value pairs, sorts the keys ignoring case and trims keys and
    /// values. For example, "Server=a;Database=b" and "Database=b; Server=a" produce the same text.
    /// </summary>
    private static string NormalizeConnectionString(string connectionString)
    {
        var builder = new System.Data.Common.DbConnectionStringBuilder
        {
            ConnectionString = connectionString
        };

        var sb = new StringBuilder();
        foreach (var key in builder.Keys.Cast<string>().OrderBy(x => x, StringComparer.OrdinalIgnoreCase))
        {
            if (sb.Length > 0)
            {
                sb.Append(';');
            }

            sb.Append(key.Trim());
            sb.Append('=');
            sb.Append(builder[key]?.ToString()?.Trim());
        }

        return sb.ToString();
    }

    /// <summary>
    /// Cached so each entity needs only MakeGenericMethod. The binding flags must match the
    /// method's instance or static form, or GetMethod returns null and the call fails later at
    /// Invoke.
    /// </summary>
    private static readonly MethodInfo CopyEntityMethod =
        typeof(DatabaseCopierService)
            .GetMethod(nameof(CopyEntityAsync), BindingFlags.NonPublic | BindingFlags.Instance)!;

    /// <summary>
    /// Looked up with Static flags, which matches ClearEntityDataAsync being static.
    /// </summary>
    private static readonly MethodInfo ClearEntityMethod =
        typeof(DatabaseCopierService)
            .GetMethod(nameof(ClearEntityDataAsync), BindingFlags.NonPublic | BindingFlags.Static)!;

    /// <summary>
    /// The order of this list is the copy order, and clearing walks it backwards. TableName is the
    /// key matched against SelectedEntityNames and reported in events, while the real table name
    /// comes from the EF model.
    /// </summary>
    private static readonly IReadOnlyList<EntityCopyDefinition> EntityDefinitions =
    [
        new EntityCopyDefinition(typeof(AdjustmentEntity), "Adjustments", (conn, p) => CreateModuleDbContext<AdjustmentsDbContext>(conn, p), typeof(AdjustmentsDbContext)),
        new EntityCopyDefinition(typeof(UserEntity), "Users", (conn, p) => CreateModuleDbContext<IdentityDbContext>(conn, p), typeof(IdentityDbContext)),
        new EntityCopyDefinition(typeof(ProductBrandEntity), "ProductBrands", (conn, p) => CreateModuleDbContext<ProductsDbContext>(conn, p), typeof(ProductsDbContext)),
        new EntityCopyDefinition(typeof(ProductGroupEntity), "ProductGroups", (conn, p) => CreateModuleDbContext<ProductsDbContext>(conn, p), typeof(ProductsDbContext)),
        new EntityCopyDefinition(typeof(CustomerGroupEntity), "CustomerGroups", (conn, p) => CreateModuleDbContext<CustomersDbContext>(conn, p), typeof(CustomersDbContext)),
        new EntityCopyDefinition(typeof(FileGroupEntity), "FileGroups", (conn, p) => CreateModuleDbContext<FileStoreDbContext>(conn, p), typeof(FileStoreDbContext)),
        new EntityCopyDefinition(typeof(CaseTransactionGroupEntity), "CaseTransactionGroups", (conn, p) => CreateModuleDbContext<CasesDbContext>(conn, p), typeof(CasesDbContext)),
        new EntityCopyDefinition(typeof(CaseDefinitionEntity), "CaseDefinitions", (conn, p) => CreateModuleDbContext<CasesDbContext>(conn, p), typeof(CasesDbContext)),
        new EntityCopyDefinition(typeof(ReminderEntity), "Reminders", (conn, p) => CreateModuleDbContext<RemindersDbContext>(conn, p), typeof(RemindersDbContext)),
        new EntityCopyDefinition(typeof(NoteEntity), "Notes", (conn, p) => CreateModuleDbContext<NotesDbContext>(conn, p), typeof(NotesDbContext)),
        new EntityCopyDefinition(typeof(ContactEntity), "Contacts", (conn, p) => CreateModuleDbContext<ContactsDbContext>(conn, p), typeof(ContactsDbContext)),
        new EntityCopyDefinition(typeof(TranslationEntity), "Translations", (conn, p) => CreateModuleDbContext<TranslationsDbContext>(conn, p), typeof(TranslationsDbContext)),
        new EntityCopyDefinition(typeof(FileEntity), "Files", (conn, p) => CreateModuleDbContext<FileStoreDbContext>(conn, p), typeof(FileStoreDbContext)),
        new EntityCopyDefinition(typeof(CustomerEntity), "Customers", (conn, p) => CreateModuleDbContext<CustomersDbContext>(conn, p), typeof(CustomersDbContext)),
        new EntityCopyDefinition(typeof(ProductEntity), "Products", (conn, p) => CreateModuleDbContext<ProductsDbContext>(conn, p), typeof(ProductsDbContext)),
        new EntityCopyDefinition(typeof(CaseTransactionEntity), "CaseTransactions", (conn, p) => CreateModuleDbContext<CasesDbContext>(conn, p), typeof(CasesDbContext)),
        new EntityCopyDefinition(typeof(CustomerTransactionEntity), "CustomerTransactions", (conn, p) => CreateModuleDbContext<CustomersDbContext>(conn, p), typeof(CustomersDbContext)),
        new EntityCopyDefinition(typeof(StockTransactionEntity), "StockTransactions", (conn, p) => CreateModuleDbContext<StocksDbContext>(conn, p), typeof(StocksDbContext)),
        new EntityCopyDefinition(typeof(StockTransactionDetailEntity), "StockTransactionDetails", (conn, p) => CreateModuleDbContext<StocksDbContext>(conn, p), typeof(StocksDbContext)),
        new EntityCopyDefinition(typeof(UserPermissionEntity), "UserPermissions", (conn, p) => CreateModuleDbContext<IdentityDbContext>(conn, p), typeof(IdentityDbContext)),
        new EntityCopyDefinition(typeof(AdjustmentPropertyEntity), "AdjustmentProperties", (conn, p) => CreateModuleDbContext<AdjustmentsDbContext>(conn, p), typeof(AdjustmentsDbContext))
    ];

    /// <summary>
    /// Links an entity type to its display name, the context type used to pick a migrator, and a
    /// factory that builds that context for any connection.
    /// </summary>
    private sealed class EntityCopyDefinition
    {
        /// <summary>
        /// Takes a connection string and a provider, so the same definition serves both the source
        /// and the target.
        /// </summary>
        private readonly Func<string, DatabaseProviderType, DbContext> _contextFactory;

        public EntityCopyDefinition(
            Type entityType,
            string tableName,
            Func<string, DatabaseProviderType, DbContext> contextFactory,
            Type dbContextType)
        {
            EntityType = entityType;
            TableName = tableName;
            DbContextType = dbContextType;
            _contextFactory = contextFactory;
        }

        public Type EntityType { get; }
        public string TableName { get; }
        public Type DbContextType { get; }

        public DbContext CreateDbContext(string connectionString, DatabaseProviderType provider)
        {
            return _contextFactory(connectionString, provider);
        }
    }

    /// <summary>
    /// Builds the provider-specific options and then constructs the context through a constructor
    /// that accepts DbContextOptions of that context type.
    /// </summary>
    private static TContext CreateModuleDbContext<TContext>(string connectionString, DatabaseProviderType provider)
        where TContext : DbContext
    {
        var builder = new DbContextOptionsBuilder<TContext>();

        switch (provider)
        {
            case DatabaseProviderType.SqlServer:
                builder.UseSqlServer(connectionString);
                break;
            case DatabaseProviderType.Sqlite:
                builder.UseSqlite(connectionString);
                break;
            case DatabaseProviderType.PostgreSql:
                builder.UseNpgsql(connectionString);
                break;
            default:
                throw new NotSupportedException($"Unsupported provider type: {provider}");
        }

        // Activator picks the constructor whose parameter fits DbContextOptions of TContext;
        // without such a constructor it throws.
        return (TContext)Activator.CreateInstance(typeof(TContext), builder.Options)!;
    }

    private static void ClearNavigationProperties<TEntity>(
        IEnumerable<TEntity> entities,
        IEntityType entityType) where TEntity : class
    {
        // Keeps only writable CLR navigations that are not on the dependent side. Shadow
        // navigations have no PropertyInfo and are dropped.
        var navProperties = entityType
            .GetNavigations()
            .Where(n => !n.IsOnDependent)
            .Select(n => n.PropertyInfo)
            .Where(p => p is not null && p.CanWrite)
            .ToList();

        if (navProperties.Count == 0)
            return;

        foreach (var entity in entities)
        {
            foreach (var nav in navProperties!)
            {
                // Any generic navigation type is taken as a collection, and a List of its first
                // type argument is assigned. The property must therefore accept a List of that
                // type.
                if (nav!.PropertyType.IsGenericType)
                {
                    var iListType = typeof(List<>).MakeGenericType(nav.PropertyType.GetGenericArguments()[0]);
                    // create an empty List<T> instead of null
                    nav.SetValue(entity, Activator.CreateInstance(iListType));
                }
                else
                {
                    nav.SetValue(entity, null);
                }
            }
        }
    }

    /// <summary>
    /// Only readable and writable CLR DateTime and nullable DateTime properties are touched. Shadow
    /// properties are skipped.
    /// </summary>
    private static void NormalizeDateTimeProperties<TEntity>(
    IEnumerable<TEntity> entities,
    IEntityType entityType) where TEntity : class
    {
        var dateProperties = entityType
            .GetProperties()
            .Where(p => p.ClrType == typeof(DateTime) ||
                        p.ClrType == typeof(DateTime?))
            .Select(p => p.PropertyInfo)
            .Where(p => p != null && p.CanRead && p.CanWrite)
            .ToList();

        if (dateProperties.Count == 0)
            return;

        // Local times are shifted to UTC. Unspecified values keep their clock reading and are only
        // relabelled as UTC, so 10:00 Unspecified becomes 10:00 UTC.
        DateTime ToUtc(DateTime dt)
        {
            return dt.Kind switch
            {
                DateTimeKind.Utc => dt,
                DateTimeKind.Local => dt.ToUniversalTime(),

                // SQLite DateTime / treat Unspecified as UTC
                _ => DateTime.SpecifyKind(dt, DateTimeKind.Utc)
            };
        }

        foreach (var entity in entities)
        {
            foreach (var prop in dateProperties)
            {
                var value = prop!.GetValue(entity);

                // A nullable DateTime holding a value is boxed as DateTime and so takes the first
                // case, while a null nullable value takes the second.
                switch (value)
                {
                    case DateTime dt:
                        prop.SetValue(entity, ToUtc(dt));
                        break;

                    case null when prop.PropertyType == typeof(DateTime?):
                        prop.SetValue(entity, null);
                        break;
                }
            }
        }
    }
}
