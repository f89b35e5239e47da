/*
 * Copies rows table by table from one relational database into another, where source and target
 * can each be SQL Server, SQLite or PostgreSQL. CopyAsync validates the options, optionally drops
 * the target, runs each module's migrations on it, optionally empties the selected tables in
 * reverse order, and then copies each entity in EntityDefinitions order, in batches, with one
 * target transaction per entity. Entity types are known only at runtime, so the generic copy and
 * clear methods are closed over each type through reflection. Each failure is reported through
 * ErrorOccurred and the logger before it is rethrown, and ProgressChanged fires after every saved
 * batch.
 */
using System.Collections;
using System.Data.Common;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Logging;
using Npgsql.EntityFrameworkCore.PostgreSQL;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Entities;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Location.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Application.DatabaseCopier;

/// <summary>
/// The migration services are matched to the target provider and to each module DbContext by name.
/// The logger is optional, and every log call is skipped when it is null.
/// </summary>
public class DatabaseCopyAppService(
    IEnumerable<IMigrationService> migrationServices,
    ILogger<DatabaseCopyAppService>? logger = null)
    : IDatabaseCopyAppService
{
    /// <summary>
    /// Raised after each batch is saved, with the table name, the running copied count and that
    /// table's total. A table of 1200 rows at batch size 500 reports 500, then 1000, then 1200.
    /// </summary>
    public event EventHandler<DatabaseCopyProgressEventArgs>? ProgressChanged;

    /// <summary>
    /// Raised by RaiseError just before an exception is rethrown. CopyAsync also attaches its own
    /// handler for the length of a run so that these events end up in the result.
    /// </summary>
    public event EventHandler<DatabaseCopyErrorEventArgs>? ErrorOccurred;

    /// <summary>
    /// Resolved once so that CopyAsync can close the generic CopyEntityAsync over an entity type it
    /// only has as a Type. The null-forgiving operator relies on the method being a private
    /// instance method.
    /// </summary>
    private static readonly MethodInfo CopyEntityMethod = typeof(DatabaseCopyAppService)
        .GetMethod(nameof(CopyEntityAsync), BindingFlags.NonPublic | BindingFlags.Instance)!;

    /// <summary>
    /// Same lookup for the clear method, which is static. The binding flags must match that, or the
    /// lookup returns null.
    /// </summary>
    private static readonly MethodInfo ClearEntityMethod = typeof(DatabaseCopyAppService)
        .GetMethod(nameof(ClearEntityDataAsync), BindingFlags.NonPublic | BindingFlags.Static)!;

    /// <summary>
    /// Lists the copyable tables in copy order, using the table name for both values of the DTO.
    /// </summary>
    IReadOnlyList<DatabaseCopyEntityDefinitionDto> IDatabaseCopyAppService.GetEntityDefinitions()
    {
        return EntityDefinitions
            .Select(x => new DatabaseCopyEntityDefinitionDto(x.TableName, x.TableName))
            .ToList();
    }

    /// <summary>
    /// Logs with as much context as the caller passed (stage, then table, then batch offset) and
    /// then raises ErrorOccurred. It only reports; every caller rethrows the exception afterwards.
    /// </summary>
    private void RaiseError(
        DatabaseCopyErrorStage stage,
        Exception ex,
        string? entityName = null,
        int? offset = null)
    {
        DatabaseCopyErrorEventArgs e = new(stage, ex, entityName, offset);

        // An offset is passed only for read and write failures inside the batch loop, so the three
        // templates cover batch-level, table-level and run-level stages.
        if (entityName != null && offset.HasValue)
        {
            logger?.LogError(ex, "Veritabanı kopyalama hatası. Aşama: {Stage}, Tablo: {EntityName}, Offset: {Offset}",
                stage, entityName, offset.Value);
        }
        else if (entityName != null)
        {
            logger?.LogError(ex, "Veritabanı kopyalama hatası. Aşama: {Stage}, Tablo: {EntityName}",
                stage, entityName);
        }
        else
        {
            logger?.LogError(ex, "Veritabanı kopyalama hatası. Aşama: {Stage}", stage);
        }

        ErrorOccurred?.Invoke(this, e);
    }

    /// <summary>
    /// Any failure other than cancellation is reported with its stage and then rethrown, so a
    /// returned result means every selected table went through the loop. Cancellation surfaces as
    /// OperationCanceledException and raises no error event.
    /// </summary>
    public async Task<DatabaseCopyResult> CopyAsync(
        DatabaseCopyOptions options,
        CancellationToken cancellationToken = default)
    {
        // Both checks run before any database is touched. The second one rejects a target whose
        // normalized connection string equals the source's, because the delete and clear steps
        // would otherwise act on the source data.
        ValidateOptions(options);
        EnsureDifferentDatabases(options);

        // Holds either every definition or the selected subset, always in the static list's order.
        // That order drives migration, clearing (reversed) and copying.
        IReadOnlyList<EntityCopyDefinition> entityDefinitions = GetEntityDefinitions(options);
        List<DatabaseCopyEntityResult> entityResults = [];
        List<DatabaseCopyErrorEventArgs> collectedErrors = [];

        // The collector is attached only for this call and removed in the outer finally, so errors
        // from another run do not reach this result.
        EventHandler<DatabaseCopyErrorEventArgs> errorCollector = (_, e) => collectedErrors.Add(e);
        ErrorOccurred += errorCollector;

        Stopwatch sw = Stopwatch.StartNew();
        logger?.LogInformation(
            "Veritabanı kopyalama başlatıldı. Kaynak: {SourceProvider}, Hedef: {TargetProvider}, Tablo sayısı: {EntityCount}",
            options.SourceProvider,
            options.TargetProvider,
            entityDefinitions.Count);

        try
        {
            // Dropping goes through a single context, because every context is built from the same
            // target connection string.
            if (options.RecreateTargetDatabase)
            {
                logger?.LogDebug("Hedef veritabanı siliniyor...");
                try
                {
                    await EnsureTargetDatabaseDeletedAsync(options, entityDefinitions, cancellationToken);
                    logger?.LogDebug("Hedef veritabanı silindi.");
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    RaiseError(DatabaseCopyErrorStage.DeleteTargetDatabase, ex);
                    throw;
                }
            }

            // Migration runs in every mode, so the schema exists both after a drop and on a target
            // that already had tables.
            logger?.LogDebug("Hedef veritabanı migrate ediliyor...");
            try
            {
                await MigrateTargetDatabaseAsync(options, entityDefinitions, cancellationToken);
                logger?.LogDebug("Hedef veritabanı migrate edildi.");
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                RaiseError(DatabaseCopyErrorStage.MigrateTargetDatabase, ex);
                throw;
            }

            // Clearing is skipped after a recreate, because a freshly migrated database has no
            // rows.
            if (!options.RecreateTargetDatabase && options.ClearTargetDataBeforeCopy)
            {
                logger?.LogDebug("Hedef veritabanı temizleniyor...");
                try
                {
                    await ClearTargetDataAsync(options, entityDefinitions, cancellationToken);
                    logger?.LogDebug("Hedef veritabanı temizlendi.");
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    RaiseError(DatabaseCopyErrorStage.ClearTargetData, ex);
                    throw;
                }
            }

            // Each table gets its own source and target contexts and its own target transaction. A
            // failing table therefore rolls back only its own batches, while tables copied before
            // it stay committed.
            foreach (EntityCopyDefinition definition in entityDefinitions)
            {
                cancellationToken.ThrowIfCancellationRequested();

                logger?.LogDebug("Tablo kopyalanıyor: {TableName}", definition.TableName);

                // await using disposes both contexts and the transaction at the end of each
                // iteration, including when an exception leaves the loop.
                await using DbContext sourceContext = definition.CreateDbContext(options.SourceConnectionString,
                    options.SourceProvider);
                await using DbContext targetContext = definition.CreateDbContext(options.TargetConnectionString,
                    options.TargetProvider);

                // Begun before CopyEntityAsync runs, so every batch's SaveChanges for this table
                // happens inside it. Disposing the transaction without a commit rolls those
                // batches back.
                await using IDbContextTransaction transaction =
                    await targetContext.Database.BeginTransactionAsync(cancellationToken);

                bool entitySuccess = true;
                int copiedCount = 0;
                int totalCount = 0;

                // CopyEntityAsync is closed over definition.EntityType and invoked by reflection,
                // and the returned object is awaited as the task of the (copied, total) tuple.
                // Because the method is async, its exceptions arrive through the awaited task
                // rather than wrapped in TargetInvocationException.
                try
                {
                    (copiedCount, totalCount) = await (Task<(int, int)>)CopyEntityMethod
                        .MakeGenericMethod(definition.EntityType)
                        .Invoke(this, [sourceContext, targetContext, options, definition, cancellationToken])!;

                    // Committed only after every batch of the table has been saved.
                    await transaction.CommitAsync(cancellationToken);

                    logger?.LogInformation(
                        "Tablo kopyalandı: {TableName}, {CopiedCount}/{TotalCount} kayıt",
                        definition.TableName, copiedCount, totalCount);
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    // The finally block still records this table's counts, marked unsuccessful,
                    // before the exception leaves CopyAsync.
                    entitySuccess = false;
                    RaiseError(DatabaseCopyErrorStage.CopyEntity, ex, definition.TableName);
                    throw;
                }
                finally
                {
                    // Runs whether the table copied or threw, so counts are recorded in both
                    // cases.
                    entityResults.Add(new DatabaseCopyEntityResult(
                        definition.TableName,
                        copiedCount,
                        totalCount,
                        entitySuccess));
                }
            }
        }
        finally
        {
            // Removing the handler in finally keeps ErrorOccurred from accumulating collectors
            // when a stage throws.
            ErrorOccurred -= errorCollector;
            sw.Stop();
        }

        // Errors raised during this run reach collectedErrors through the temporary handler
        // attached above.
        bool overallSuccess = collectedErrors.Count == 0;

        logger?.LogInformation(
            "Veritabanı kopyalama tamamlandı. Başarı: {IsSuccess}, Süre: {Elapsed}, Toplam kayıt: {TotalCount}, Hata sayısı: {ErrorCount}",
            overallSuccess,
            sw.Elapsed,
            entityResults.Sum(r => r.CopiedCount),
            collectedErrors.Count);

        // The result carries per-table counts in copy order, the elapsed time and the collected
        // error events.
        return new DatabaseCopyResult(
            overallSuccess,
            sw.Elapsed,
            entityResults,
            collectedErrors);
    }

    /// <summary>
    /// Dropping through the first definition's context is enough, since every definition targets
    /// the same connection string. The list is never empty here: GetEntityDefinitions throws on an
    /// empty selection, and the full list has entries.
    /// </summary>
    private static async Task EnsureTargetDatabaseDeletedAsync(
        DatabaseCopyOptions options,
        IReadOnlyList<EntityCopyDefinition> entityDefinitions,
        CancellationToken cancellationToken)
    {
        EntityCopyDefinition firstDefinition = entityDefinitions[0];

        await using DbContext context = firstDefinition.CreateDbContext(
            options.TargetConnectionString,
            options.TargetProvider);

        // Drops the database named by the target connection string. EF Core does nothing here when
        // that database does not exist.
        await context.Database.EnsureDeletedAsync(cancellationToken);
    }

    /// <summary>
    /// Maps the provider enum to the ProviderName that IMigrationService implementations are
    /// filtered by. An unknown value throws before any migration starts.
    /// </summary>
    private static string ProviderNameFromType(DatabaseProviderType provider)
    {
        string name = provider switch
        {
            DatabaseProviderType.SqlServer => "MsSql",
            DatabaseProviderType.Sqlite => "Sqlite",
            DatabaseProviderType.PostgreSql => "Npgsql",
            _ => throw new NotSupportedException($"Unsupported provider type: {provider}")
        };

        return name;
    }

    /// <summary>
    /// Initialises every migration service for the target provider, then migrates each distinct
    /// DbContext type once. Contexts are migrated in the order their first entity appears in the
    /// definition list.
    /// </summary>
    private async Task MigrateTargetDatabaseAsync(
        DatabaseCopyOptions options,
        IReadOnlyList<EntityCopyDefinition> entityDefinitions,
        CancellationToken cancellationToken)
    {
        string providerName = ProviderNameFromType(options.TargetProvider);

        // Several entities share one context (all the bank tables use BanksDbContext, for
        // example), so this set keeps that context's migrations from running once per entity.
        HashSet<Type> processedContextTypes = [];

        IEnumerable<IMigrationService> migrators = migrationServices.Where(s => s.ProviderName == providerName);

        foreach (IMigrationService migrationService in migrators)
        {
            // This first pass initialises every service for the provider with the target
            // connection, whether or not its context has a selected table.
            await migrationService.InitAsync(options.TargetConnectionString);
        }

        foreach (EntityCopyDefinition definition in entityDefinitions)
        {
            if (!processedContextTypes.Add(definition.DbContextType))
                continue;

            // Matches by ordinal suffix, so any ContextName ending in the context class name
            // qualifies, and the first match in registration order wins.
            IMigrationService migrationService = migrators.FirstOrDefault(s =>
                s.ContextName.EndsWith(definition.DbContextType.Name, StringComparison.Ordinal))!;

            // A selected context with no migrator for the target provider stops the run before any
            // data is copied.
            if (migrationService == null)
                throw new InvalidOperationException(
                    $"No IMigrationService found for context '{definition.DbContextType.Name}' and provider '{providerName}'.");

            // The chosen service is initialised again with the target connection just before its
            // migrations run.
            await migrationService.InitAsync(options.TargetConnectionString);
            await migrationService.MigrateAsync();
        }
    }

    /// <summary>
    /// A null or empty selection means every table. Names match TableName case-insensitively,
    /// unknown names are ignored, and the result keeps list order rather than selection order. For
    /// example, ["banks", "Nope"] yields only the Banks definition, while ["Nope"] throws.
    /// </summary>
    private static IReadOnlyList<EntityCopyDefinition> GetEntityDefinitions(DatabaseCopyOptions options)
    {
        if (options.SelectedEntityNames == null || options.SelectedEntityNames.Count == 0)
            return EntityDefinitions;

        HashSet<string> selectedEntityNames = new(options.SelectedEntityNames, StringComparer.OrdinalIgnoreCase);

        List<EntityCopyDefinition> selectedDefinitions = EntityDefinitions
            .Where(x => selectedEntityNames.Contains(x.TableName))
            .ToList();

        if (selectedDefinitions.Count == 0)
            throw new InvalidOperationException("No entities selected for copy.");

        return selectedDefinitions;
    }

    /// <summary>
    /// Empties tables in the reverse of copy order, so tables later in the list are emptied before
    /// the ones before them. When referenced tables come first in the list, this lets their
    /// dependents be deleted first.
    /// </summary>
    private static async Task ClearTargetDataAsync(
        DatabaseCopyOptions options,
        IReadOnlyList<EntityCopyDefinition> entityDefinitions,
        CancellationToken cancellationToken)
    {
        // LINQ Reverse yields a reversed sequence and leaves the shared static list unchanged.
        foreach (EntityCopyDefinition definition in entityDefinitions.Reverse())
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Each table gets a fresh context. The deletes run outside any explicit transaction,
            // so tables emptied before a failure stay empty.
            await using DbContext targetContext = definition.CreateDbContext(
                options.TargetConnectionString,
                options.TargetProvider);

            await (Task)ClearEntityMethod
                .MakeGenericMethod(definition.EntityType)
                .Invoke(null, [targetContext, cancellationToken])!;
        }
    }

    /// <summary>
    /// ExecuteDeleteAsync sends one set-based DELETE for the whole table without loading or
    /// tracking rows.
    /// </summary>
    private static Task ClearEntityDataAsync<TEntity>(DbContext targetContext, CancellationToken cancellationToken)
        where TEntity : class
    {
        return targetContext.Set<TEntity>().ExecuteDeleteAsync(cancellationToken);
    }

    /// <summary>
    /// Copies one entity type in pages of BatchSize rows and returns how many rows were written and
    /// how many the source query counted. Writes go through the caller's target context, so they
    /// join the transaction that CopyAsync opened.
    /// </summary>
    private async Task<(int CopiedCount, int TotalCount)> CopyEntityAsync<TEntity>(
        DbContext sourceContext,
        DbContext targetContext,
        DatabaseCopyOptions options,
        EntityCopyDefinition definition,
        CancellationToken cancellationToken)
        where TEntity : class
    {
        IQueryable<TEntity> sourceQuery = sourceContext.Set<TEntity>();

        // In incremental mode a row is kept only if the first timestamp column found (ModifiedAt,
        // then UpdatedAt, then CreatedAt) is at or after ProcessedAfter.
        if (options.ProcessedAfter is not null)
        {
            IEntityType? entityType = sourceContext.Model.FindEntityType(typeof(TEntity));
            // The chain stops at the first property that exists, even if its type is not DateTime.
            // In that case no filter is added and every row is copied.
            IProperty? modifiedProperty = entityType?.FindProperty("ModifiedAt")
                                          ?? entityType?.FindProperty("UpdatedAt")
                                          ?? entityType?.FindProperty("CreatedAt");

            // ProcessedAfter.Value.DateTime takes the clock value without its offset. Rows whose
            // nullable timestamp is null fail the SQL comparison and are left out.
            if (modifiedProperty?.ClrType == typeof(DateTime))
                sourceQuery = sourceQuery.Where(e =>
                    EF.Property<DateTime>(e, modifiedProperty.Name) >= options.ProcessedAfter.Value.DateTime);
            else if (modifiedProperty?.ClrType == typeof(DateTime?))
                sourceQuery = sourceQuery.Where(e =>
                    EF.Property<DateTime?>(e, modifiedProperty.Name) >= options.ProcessedAfter.Value.DateTime);
        }

        // Skip/Take paging needs a defined order, or separate page queries could overlap or miss
        // rows. The order prefers the same timestamps and otherwise uses InternalId.
        IOrderedQueryable<TEntity> orderedSourceQuery;

        // Looked up separately because the ordering tries each timestamp in turn by type, whereas
        // the filter chain stops at the first property that exists.
        IEntityType? orderingEntityType = sourceContext.Model.FindEntityType(typeof(TEntity));
        IProperty? modifiedAtProperty = orderingEntityType?.FindProperty("ModifiedAt");
        IProperty? updatedAtProperty = orderingEntityType?.FindProperty("UpdatedAt");
        IProperty? createdAtProperty = orderingEntityType?.FindProperty("CreatedAt");

        if (modifiedAtProperty?.ClrType == typeof(DateTime) ||
            modifiedAtProperty?.ClrType == typeof(DateTime?))
        {
            orderedSourceQuery = sourceQuery
                .OrderBy(e => EF.Property<DateTime?>(e, modifiedAtProperty.Name));
        }
        else if (updatedAtProperty?.ClrType == typeof(DateTime) ||
                 updatedAtProperty?.ClrType == typeof(DateTime?))
        {
            orderedSourceQuery = sourceQuery
                .OrderBy(e => EF.Property<DateTime?>(e, updatedAtProperty.Name));
        }
        else if (createdAtProperty?.ClrType == typeof(DateTime) ||
                 createdAtProperty?.ClrType == typeof(DateTime?))
        {
            orderedSourceQuery = sourceQuery
                .OrderBy(e => EF.Property<DateTime?>(e, createdAtProperty.Name));
        }
        else
        {
            orderedSourceQuery = sourceContext.Set<TEntity>().OrderBy(e => EF.Property<int>(e, "InternalId"));
        }

        int copiedCount = 0;
        // Counted once, before paging, so the loop bound and the progress total stay fixed for the
        // whole table.
        int totalCount = await sourceQuery.CountAsync(cancellationToken);

        // For 1200 rows at BatchSize 500, the offsets are 0, 500 and 1000, giving batches of 500,
        // 500 and 200.
        for (int offset = 0; offset < totalCount; offset += options.BatchSize)
        {
            cancellationToken.ThrowIfCancellationRequested();

            List<TEntity> batch;
            try
            {
                batch = await orderedSourceQuery
                    .Skip(offset)
                    .Take(options.BatchSize)
                    .ToListAsync(cancellationToken);
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                RaiseError(DatabaseCopyErrorStage.ReadEntities, ex, definition.TableName, offset);
                throw;
            }

            // Ends the loop early when a page comes back empty, for example when rows vanished
            // from the source after counting.
            if (batch.Count == 0)
                break;

            try
            {
                // Metadata comes from the target model, which must map TEntity for the
                // null-forgiving operator to hold.
                IEntityType targetEntityType = targetContext.Model.FindEntityType(typeof(TEntity))!;
                Type entityClrType = typeof(TEntity);

                // Non-null only when InternalId is an int generated on add. That is the case where
                // SQL Server needs IDENTITY_INSERT to accept the copied key values.
                IProperty? generatedId = FindGeneratedInternalId(targetEntityType);

                // Emptying the principal-side navigations stops AddRange from following them into
                // related rows, so each table's rows are inserted only in that table's own pass.
                if (options.ClearNavigationProperties)
                    ClearNavigationProperties(batch, targetEntityType);

                // Rows whose bool BeNormalized is false are set to true and stamped with a UTC
                // time before insert. Entities without a bool BeNormalized property pass through
                // unchanged.
                IProperty? normalizeProperty = targetEntityType!.FindProperty("BeNormalized");
                IProperty? normalizedAtProperty = targetEntityType!.FindProperty("BeNormalizedAt");
                if (normalizeProperty != null && normalizeProperty.ClrType == typeof(bool))
                {
                    // Falls back to finding the CLR property by name when the model property has
                    // no PropertyInfo. If neither is found, nothing is changed.
                    PropertyInfo? normalizeClrProp =
                        normalizeProperty.PropertyInfo ?? entityClrType.GetProperty(normalizeProperty.Name);
                    PropertyInfo? normalizedAtClrProp = normalizedAtProperty?.PropertyInfo ??
                                                        entityClrType.GetProperty("BeNormalizedAt");

                    // One timestamp is shared by every row changed in this batch.
                    DateTime nowUtc = DateTime.UtcNow;

                    if (normalizeClrProp is not null)
                    {
                        foreach (TEntity entity in batch)
                        {
                            object? normalizeVal = normalizeClrProp.GetValue(entity);
                            if (normalizeVal is bool ns && !ns)
                            {
                                normalizeClrProp.SetValue(entity, true);
                                normalizedAtClrProp?.SetValue(entity, nowUtc);
                            }
                        }
                    }
                }

                // Unspecified DateTime kinds are labelled UTC and local ones converted, so the
                // batch reaches SaveChanges with a single kind.
                NormalizeDateTimeProperties(batch, targetEntityType);

                // Turned on for each batch and turned off again in the finally block, so copied
                // InternalId values are inserted as they are.
                if (options.TargetProvider == DatabaseProviderType.SqlServer && generatedId is not null)
                    await EnableSqlServerIdentityInsertAsync(targetContext, targetEntityType, cancellationToken);

                // AddRange marks the batch as Added in the target context, together with anything
                // still reachable through navigations that were not cleared.
                await targetContext.Set<TEntity>().AddRangeAsync(batch, cancellationToken);
                // Writes the batch inside the table transaction. The saved entities remain tracked
                // by the target context afterwards.
                await targetContext.SaveChangesAsync(cancellationToken);

                // Progress counts saved rows cumulatively. When no page comes back short, the last
                // event for a table reports copiedCount equal to totalCount.
                copiedCount += batch.Count;
                ProgressChanged?.Invoke(this, new DatabaseCopyProgressEventArgs(definition.TableName, copiedCount, totalCount));

                logger?.LogDebug(
                    "Kayıt grubu hedefe kopyalandı. Tablo: {TableName}, Offset: {Offset}, Toplam: {CopiedCount}/{TotalCount}",
                    definition.TableName, offset, copiedCount, totalCount);
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                RaiseError(DatabaseCopyErrorStage.WriteEntities, ex, definition.TableName, offset);
                throw;
            }
            finally
            {
                // Runs after every batch on a SQL Server target, including after a failed write.
                // It also closes the connection that the enable step opened.
                if (options.TargetProvider == DatabaseProviderType.SqlServer)
                    await DisableSqlServerIdentityInsertAsync(
                        targetContext,
                        targetContext.Model.FindEntityType(typeof(TEntity))!,
                        cancellationToken);
            }
        }

        // Copied rows keep their InternalId, so the target's identity sequence is moved past them.
        IEntityType copiedEntityType = targetContext.Model.FindEntityType(typeof(TEntity))!;
        // Runs once per table after the loop, when the highest copied key is final. Only
        // PostgreSQL targets get this step.
        IProperty? copiedGeneratedId = FindGeneratedInternalId(copiedEntityType);
        if (options.TargetProvider == DatabaseProviderType.PostgreSql && copiedGeneratedId is not null)
        {
            try
            {
                await ResetPostgreSqlSequenceAsync(targetContext, copiedEntityType, copiedGeneratedId, cancellationToken);
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                RaiseError(DatabaseCopyErrorStage.ResetSequence, ex, definition.TableName);
                throw;
            }
        }

        return (copiedCount, totalCount);
    }

    /// <summary>
    /// Builds a module context for the given provider. Activator passes the built
    /// DbContextOptions&lt;TContext&gt; to the context's constructor, so the context type needs a
    /// public constructor that accepts them.
    /// </summary>
    private static TContext CreateModuleDbContext<TContext>(string connectionString, DatabaseProviderType provider)
        where TContext : DbContext
    {
        DbContextOptionsBuilder<TContext> builder = new DbContextOptionsBuilder<TContext>();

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

        return (TContext)Activator.CreateInstance(typeof(TContext), builder.Options)!;
    }

    /// <summary>
    /// Only navigations that are not IsOnDependent, meaning those on the principal side pointing at
    /// dependents, are cleared; references to parent rows stay. Navigations without a writable CLR
    /// property are skipped.
    /// </summary>
    private static void ClearNavigationProperties<TEntity>(IEnumerable<TEntity> entities, IEntityType entityType)
        where TEntity : class
    {
        List<PropertyInfo?> navigationClrProps = entityType.GetNavigations()
            .Where(n => !n.IsOnDependent)
            .Select(n => n.PropertyInfo)
            .Where(p => p is not null and { CanWrite: true })
            .ToList()!;

        if (navigationClrProps.Count == 0)
            return;

        foreach (TEntity entity in entities)
        {
            foreach (PropertyInfo? navClrProp in navigationClrProps)
            {
                // A generic property type is treated as a collection and replaced with an empty
                // List of its first type argument, which the property type must accept. Other
                // navigations are set to null.
                if (navClrProp!.PropertyType.IsGenericType)
                {
                    Type listType = typeof(List<>).MakeGenericType(navClrProp.PropertyType.GetGenericArguments()[0]);
                    navClrProp.SetValue(entity, Activator.CreateInstance(listType));
                }
                else
                {
                    navClrProp.SetValue(entity, null);
                }
            }
        }
    }

    /// <summary>
    /// Normalises every readable and writable DateTime or DateTime? property of the mapped model
    /// before the batch is written.
    /// </summary>
    private static void NormalizeDateTimeProperties<TEntity>(IEnumerable<TEntity> entities, IEntityType entityType)
        where TEntity : class
    {
        List<PropertyInfo?> dtProps = entityType.GetProperties()
            .Where(p => p.ClrType == typeof(DateTime) || p.ClrType == typeof(DateTime?))
            .Select(p => p.PropertyInfo)
            .Where(p => p is not null and { CanRead: true, CanWrite: true })
            .ToList()!;

        if (dtProps.Count == 0)
            return;

        foreach (TEntity entity in entities)
        {
            foreach (PropertyInfo? p in dtProps)
            {
                object? value = p!.GetValue(entity);

                if (value is DateTime dt)
                {
                    p.SetValue(entity, ToUtc(dt));
                }
                else if (value is null && p.PropertyType == typeof(DateTime?))
                {
                    p.SetValue(entity, null);
                }
            }
        }
        return;

        // Utc values pass through and Local values are converted using the machine's time zone.
        // Unspecified values keep their clock value and are relabelled UTC: 10:00 Unspecified
        // becomes 10:00 UTC, while 10:00 Local on a UTC+3 machine becomes 07:00 UTC.
        static DateTime ToUtc(DateTime dt) =>
            dt.Kind switch
            {
                DateTimeKind.Utc => dt,
                DateTimeKind.Local => dt.ToUniversalTime(),
                _ => DateTime.SpecifyKind(dt, DateTimeKind.Utc)
            };
    }

    /// <summary>
    /// Returns null for a null entity type, a missing InternalId, a type other than int, or any
    /// generation mode other than on-add.
    /// </summary>
    private static IProperty? FindGeneratedInternalId(IEntityType? entityType)
    {
        IProperty? property = entityType?.FindProperty("InternalId");

        if (property?.ClrType != typeof(int) || property.ValueGenerated != ValueGenerated.OnAdd)
            return null;

        return property;
    }

    /// <summary>
    /// The connection is opened explicitly so that this SET and the following SaveChanges run in
    /// one session, because IDENTITY_INSERT is a per-session setting. A missing schema defaults to
    /// dbo.
    /// </summary>
    private static async Task EnableSqlServerIdentityInsertAsync(
        DbContext context,
        IEntityType entityType,
        CancellationToken cancellationToken)
    {
        string schema = entityType.GetSchema() ?? "dbo";

        string table = entityType.GetTableName()!;

        await context.Database.OpenConnectionAsync(cancellationToken);

        await context.Database.ExecuteSqlRawAsync(
            $"SET IDENTITY_INSERT {EscapeSqlServerIdentifier(schema)}.{EscapeSqlServerIdentifier(table)} ON",
            cancellationToken);
    }

    /// <summary>
    /// Turns the setting off and closes the connection opened by the enable step. SQL Server allows
    /// IDENTITY_INSERT on only one table per session at a time, so the next table needs it
    /// released.
    /// </summary>
    private static async Task DisableSqlServerIdentityInsertAsync(
        DbContext context,
        IEntityType entityType,
        CancellationToken cancellationToken)
    {
        string schema = entityType.GetSchema() ?? "dbo";

        string table = entityType.GetTableName()!;

        await context.Database.ExecuteSqlRawAsync(
            $"SET IDENTITY_INSERT {EscapeSqlServerIdentifier(schema)}.{EscapeSqlServerIdentifier(table)} OFF",
            cancellationToken);

        await context.Database.CloseConnectionAsync();
    }

    /// <summary>
    /// Moves the column's serial sequence to the table's current maximum key. With a maximum of 42
    /// it runs setval(seq, 42, true), so the next generated value is 43. With an empty table it
    /// runs setval(seq, 1, false), so the next value is 1.
    /// </summary>
    private static async Task ResetPostgreSqlSequenceAsync(
        DbContext context,
        IEntityType entityType,
        IProperty generatedProperty,
        CancellationToken cancellationToken)
    {
        string schema = entityType.GetSchema() ?? "public";

        string tableName = entityType.GetTableName()!;

        StoreObjectIdentifier tableIdentifier = StoreObjectIdentifier.Table(tableName, schema);

        // Prefers the column name for this specific table mapping and falls back to the property's
        // default column name.
        string columnName = generatedProperty.GetColumnName(tableIdentifier) ?? generatedProperty.GetColumnName()!;

        // pg_get_serial_sequence takes the table name as text. The quoted identifier built here is
        // later escaped again as a string literal inside the SQL.
        string sequenceOwnerTable = $"\"{EscapePostgreSqlIdentifier(schema)}\".\"{EscapePostgreSqlIdentifier(tableName)}\"";

        string sql =
            $"SELECT setval(pg_get_serial_sequence('{EscapePostgreSqlStringLiteral(sequenceOwnerTable)}', '{EscapePostgreSqlStringLiteral(columnName)}'), " +
            $"COALESCE(MAX(\"{EscapePostgreSqlIdentifier(columnName)}\"), 1), " +
            $"MAX(\"{EscapePostgreSqlIdentifier(columnName)}\") IS NOT NULL) " +
            $"FROM {sequenceOwnerTable};";

        await context.Database.ExecuteSqlRawAsync(sql, cancellationToken);
    }

    /// <summary>
    /// Wraps the name in brackets and doubles any closing bracket, so a]b becomes [a]]b].
    /// </summary>
    private static string EscapeSqlServerIdentifier(string name) => $"[{name.Replace("]", "]]")}]";

    /// <summary>
    /// Doubles single quotes, so O'Brien becomes O''Brien inside a quoted literal.
    /// </summary>
    private static string EscapePostgreSqlStringLiteral(string value) => value.Replace("'", "''");

    /// <summary>
    /// Doubles double quotes so the value can sit inside a quoted identifier.
    /// </summary>
    private static string EscapePostgreSqlIdentifier(string value) => value.Replace("\"", "\"\"");

    /// <summary>
    /// Checks only that both connection strings are present and that BatchSize is positive.
    /// BatchSize is also the paging step, so zero would never advance the loop.
    /// </summary>
    private static void ValidateOptions(DatabaseCopyOptions options)
    {
        if (options == null)
            throw new ArgumentNullException(nameof(options));

        if (string.IsNullOrWhiteSpace(options.SourceConnectionString))
            throw new ArgumentException("Source connection string is required.", nameof(options));

        if (string.IsNullOrWhiteSpace(options.TargetConnectionString))
            throw new ArgumentException("Target connection string is required.", nameof(options));

        if (options.BatchSize <= 0)
            throw new ArgumentOutOfRangeException(nameof(options.BatchSize), "Batch size must be greater than zero.");
    }

    /// <summary>
    /// Connection strings are compared only when the providers match, and the normalized forms are
    /// compared ignoring case.
    /// </summary>
    private static void EnsureDifferentDatabases(DatabaseCopyOptions options)
    {
        if (options.SourceProvider == options.TargetProvider)
        {
            string normalizedSource = NormalizeConnectionString(options.SourceConnectionString);
            string normalizedTarget = NormalizeConnectionString(options.TargetConnectionString);

            if (string.Equals(normalizedSource, normalizedTarget, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("Source and target databases must be different.");
        }
    }

    /// <summary>
    /// Rebuilds the string with keys sorted case-insensitively and with keys and values trimmed.
    /// Server=a;Database=b and database=b; server=a therefore compare equal.
    /// </summary>
    private static string NormalizeConnectionString(string connectionString)
    {
        DbConnectionStringBuilder builder = new DbConnectionStringBuilder
        {
            ConnectionString = connectionString
        };

        StringBuilder sb = new StringBuilder();

        foreach (string key in builder.Keys.Cast<string>().OrderBy(x => x, StringComparer.OrdinalIgnoreCase))
        {
            if (sb.Length > 0)
                sb.Append(';');

            sb.Append(key.Trim());
            sb.Append('=');
            sb.Append(builder[key]?.ToString()?.Trim());
        }

        return sb.ToString();
    }

    /// <summary>
    /// Pairs an entity type with its table name, a factory that builds its module context for a
    /// connection string and provider, and that context's type. Migration uses the context type to
    /// run each context only once.
    /// </summary>
    private sealed class EntityCopyDefinition(
        Type entityType,
        string tableName,
        Func<string, DatabaseProviderType, DbContext> contextFactory,
        Type dbContextType)
    {
        public Type EntityType { get; } = entityType;

        public string TableName { get; } = tableName;

        public Type DbContextType { get; } = dbContextType;

        public DbContext CreateDbContext(string connectionString, DatabaseProviderType provider)
        {
            return contextFactory(connectionString, provider);
        }
    }

    /// <summary>
    /// Gives the copy order for a full run, and clearing walks it in reverse. Selection and results
    /// use these table names, and several entities share one context type.
    /// </summary>
    private static readonly IReadOnlyList<EntityCopyDefinition> EntityDefinitions =
    [
        new(typeof(AdjustmentEntity), "Adjustments",
            (o, p) => CreateModuleDbContext<AdjustmentsDbContext>(o, p), typeof(AdjustmentsDbContext)),
        new(typeof(UserEntity), "Users",
            (o, p) => CreateModuleDbContext<IdentityDbContext>(o, p), typeof(IdentityDbContext)),
        new(typeof(BankEntity), "Banks",
            (o, p) => CreateModuleDbContext<BanksDbContext>(o, p), typeof(BanksDbContext)),
        new(typeof(BankBranchEntity), "BankBranches",
            (o, p) => CreateModuleDbContext<BanksDbContext>(o, p), typeof(BanksDbContext)),
        new(typeof(BankAccountEntity), "BankAccounts",
            (o, p) => CreateModuleDbContext<BanksDbContext>(o, p), typeof(BanksDbContext)),
        new(typeof(BankTransactionEntity), "BankTransactions",
            (o, p) => CreateModuleDbContext<BanksDbContext>(o, p), typeof(BanksDbContext)),
        new(typeof(BankTransferEntity), "BankTransfers",
            (o, p) => CreateModuleDbContext<BanksDbContext>(o, p), typeof(BanksDbContext)),
        new(typeof(BulkShortMessageBatchEntity), "BulkShortMessageBatches",
            (o, p) => CreateModuleDbContext<BulkShortMessagesDbContext>(o, p), typeof(BulkShortMessagesDbContext)),
        new(typeof(BulkShortMessageItemEntity), "BulkShortMessageItems",
            (o, p) => CreateModuleDbContext<BulkShortMessagesDbContext>(o, p), typeof(BulkShortMessagesDbContext)),
        new(typeof(CampaignEntity), "Campaigns",
            (o, p) => CreateModuleDbContext<CampaignsDbContext>(o, p), typeof(CampaignsDbContext)),
        new(typeof(CampaignScopeEntity), "CampaignScopes",
            (o, p) => CreateModuleDbContext<CampaignsDbContext>(o, p), typeof(CampaignsDbContext)),
        new(typeof(CampaignConditionEntity), "CampaignConditions",
            (o, p) => CreateModuleDbContext<CampaignsDbContext>(o, p), typeof(CampaignsDbContext)),
        new(typeof(CampaignActionEntity), "CampaignActions",
            (o, p) => CreateModuleDbContext<CampaignsDbContext>(o, p), typeof(CampaignsDbContext)),
        new(typeof(CampaignBundleItemEntity), "CampaignBundleItems",
            (o, p) => CreateModuleDbContext<CampaignsDbContext>(o, p), typeof(CampaignsDbContext)),
        new(typeof(CampaignCouponEntity), "CampaignCoupons",
            (o, p) => CreateModuleDbContext<CampaignsDbContext>(o, p), typeof(CampaignsDbContext)),
        new(typeof(CampaignUsageEntity), "CampaignUsages",
            (o, p) => CreateModuleDbContext<CampaignsDbContext>(o, p), typeof(CampaignsDbContext)),
        new(typeof(InstallmentRuleEntity), "InstallmentRules",
            (o, p) => CreateModuleDbContext<InstallmentsDbContext>(o, p), typeof(InstallmentsDbContext)),
        new(typeof(InstallmentRuleOptionEntity), "InstallmentRuleOptions",
            (o, p) => CreateModuleDbContext<InstallmentsDbContext>(o, p), typeof(InstallmentsDbContext)),
        new(typeof(InstallmentPlanEntity), "InstallmentPlans",
            (o, p) => CreateModuleDbContext<InstallmentsDbContext>(o, p), typeof(InstallmentsDbContext)),
        new(typeof(InstallmentPromissoryNoteParametersEntity), "InstallmentPromissoryNoteParameters",
            (o, p) => CreateModuleDbContext<InstallmentsDbContext>(o, p), typeof(InstallmentsDbContext)),
        new(typeof(InstallmentEntity), "Installments",
            (o, p) => CreateModuleDbContext<InstallmentsDbContext>(o, p), typeof(InstallmentsDbContext)),
        new(typeof(InstallmentCaseTransactionEntity), "InstallmentCaseTransactions",
            (o, p) => CreateModuleDbContext<InstallmentsDbContext>(o, p), typeof(InstallmentsDbContext)),
        new(typeof(ProductBrandEntity), "ProductBrands",
            (o, p) => CreateModuleDbContext<ProductsDbContext>(o, p), typeof(ProductsDbContext)),
        new(typeof(ProductGroupEntity), "ProductGroups",
            (o, p) => CreateModuleDbContext<ProductsDbContext>(o, p), typeof(ProductsDbContext)),
        new(typeof(CustomerGroupEntity), "CustomerGroups",
            (o, p) => CreateModuleDbContext<CustomersDbContext>(o, p), typeof(CustomersDbContext)),
        new(typeof(FileGroupEntity), "FileGroups",
            (o, p) => CreateModuleDbContext<FileStoreDbContext>(o, p), typeof(FileStoreDbContext)),
        new(typeof(CaseTransactionGroupEntity), "CaseTransactionGroups",
            (o, p) => CreateModuleDbContext<CasesDbContext>(o, p), typeof(CasesDbContext)),
        new(typeof(CaseDefinitionEntity), "CaseDefinitions",
            (o, p) => CreateModuleDbContext<CasesDbContext>(o, p), typeof(CasesDbContext)),
        new(typeof(EInvoiceDocumentNumberDefinition), "EInvoiceDocumentNumberDefinitions",
            (o, p) => CreateModuleDbContext<EInvoiceDbContext>(o, p), typeof(EInvoiceDbContext)),
        new(typeof(EInvoiceRecord), "EInvoiceRecords",
            (o, p) => CreateModuleDbContext<EInvoiceDbContext>(o, p), typeof(EInvoiceDbContext)),
        new(typeof(EInvoiceRecordLog), "EInvoiceRecordLogs",
            (o, p) => CreateModuleDbContext<EInvoiceDbContext>(o, p), typeof(EInvoiceDbContext)),
        new(typeof(ReminderEntity), "Reminders",
            (o, p) => CreateModuleDbContext<RemindersDbContext>(o, p), typeof(RemindersDbContext)),
        new(typeof(NoteEntity), "Notes",
            (o, p) => CreateModuleDbContext<NotesDbContext>(o, p), typeof(NotesDbContext)),
        new(typeof(ContactEntity), "Contacts",
            (o, p) => CreateModuleDbContext<ContactsDbContext>(o, p), typeof(ContactsDbContext)),
        new(typeof(TranslationEntity), "Translations",
            (o, p) => CreateModuleDbContext<TranslationsDbContext>(o, p), typeof(TranslationsDbContext)),
        new(typeof(FileEntity), "Files",
            (o, p) => CreateModuleDbContext<FileStoreDbContext>(o, p), typeof(FileStoreDbContext)),
        new(typeof(CustomerEntity), "Customers",
            (o, p) => CreateModuleDbContext<CustomersDbContext>(o, p), typeof(CustomersDbContext)),
        new(typeof(ProductEntity), "Products",
            (o, p) => CreateModuleDbContext<ProductsDbContext>(o, p), typeof(ProductsDbContext)),
        new(typeof(CaseTransactionEntity), "CaseTransactions",
            (o, p) => CreateModuleDbContext<CasesDbContext>(o, p), typeof(CasesDbContext)),
        new(typeof(CustomerTransactionEntity), "CustomerTransactions",
            (o, p) => CreateModuleDbContext<CustomersDbContext>(o, p), typeof(CustomersDbContext)),
        new(typeof(StockTransactionEntity), "StockTransactions",
            (o, p) => CreateModuleDbContext<StocksDbContext>(o, p), typeof(StocksDbContext)),
        new(typeof(StockTransactionDetailEntity), "StockTransactionDetails",
            (o, p) => CreateModuleDbContext<StocksDbContext>(o, p), typeof(StocksDbContext)),
        new(typeof(WarehouseDefinitionEntity), "WarehouseDefinitions",
            (o, p) => CreateModuleDbContext<WarehousesDbContext>(o, p), typeof(WarehousesDbContext)),
        new(typeof(StockDocumentEntity), "StockDocuments",
            (o, p) => CreateModuleDbContext<WarehousesDbContext>(o, p), typeof(WarehousesDbContext)),
        new(typeof(StockDocumentDetailEntity), "StockDocumentDetails",
            (o, p) => CreateModuleDbContext<WarehousesDbContext>(o, p), typeof(WarehousesDbContext)),
        new(typeof(UserPermissionEntity), "UserPermissions",
            (o, p) => CreateModuleDbContext<IdentityDbContext>(o, p), typeof(IdentityDbContext)),
        new(typeof(AdjustmentPropertyEntity), "AdjustmentProperties",
            (o, p) => CreateModuleDbContext<AdjustmentsDbContext>(o, p), typeof(AdjustmentsDbContext)),
        new(typeof(CustomerPropertyEntity), "CustomerProperties",
            (o, p) => CreateModuleDbContext<CustomersDbContext>(o, p), typeof(CustomersDbContext)),
        new(typeof(CustomerActivityEntity), "CustomerActivities",
            (o, p) => CreateModuleDbContext<CustomersDbContext>(o, p), typeof(CustomersDbContext)),
        new(typeof(ProductPropertyEntity), "ProductProperties",
            (o, p) => CreateModuleDbContext<ProductsDbContext>(o, p), typeof(ProductsDbContext)),
        new(typeof(ProvinceEntity), "Provinces",
            (o, p) => CreateModuleDbContext<LocationsDbContext>(o, p), typeof(LocationsDbContext)),
        new(
            typeof(DistrictEntity),
            "Districts",
            (o, p) => CreateModuleDbContext<LocationsDbContext>(o, p),
            typeof(LocationsDbContext))
    ];
}
