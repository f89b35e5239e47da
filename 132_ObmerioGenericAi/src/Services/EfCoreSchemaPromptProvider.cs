/*
 * Builds a text prompt for a query-writing chat model that describes the database tables and
 * columns of every registered runtime context factory. It first gathers column descriptors from
 * all descriptor services. It then walks each factory's EF Core model in table-name order, listing
 * each table's columns with their CLR type and, where a descriptor matches, the allowed values. A
 * header naming the SQL dialect of the first context is prepended, and translation rules for
 * descriptor values are appended. Table count, columns per table and total length are capped by
 * the shared settings, with a marker line wherever something was cut.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.Generic.Ai.Abstractions;
using Obmerio.Generic.Ai.Settings;

namespace Obmerio.Generic.Ai.Services
{
    /// <summary>
    /// Builds a schema prompt from the in-memory runtime DB contexts via
    /// <see cref="IRuntimeDbContextFactory"/>. No live connection is required.
    ///
    /// Limits are read from <see cref="AiChatSettings"/>:
    ///   - SchemaMaxTables          : max tables in schema prompt
    ///   - SchemaMaxColumnsPerTable : max columns per table
    ///   - SchemaMaxChars           : hard cap on total prompt size (chars)
    /// </summary>
    public sealed class EfCoreSchemaPromptProvider : IDbQueryContextProvider
    {
        /// <summary>
        /// Every registered descriptor service is queried once per prompt build, and their results
        /// are merged into one list.
        /// </summary>
        private readonly IEnumerable<IColumnInfoDescriptorService> descriptorServices;
        private readonly AiChatSettings aiChatSettings;
        private readonly ILogger<EfCoreSchemaPromptProvider> logger;

        public EfCoreSchemaPromptProvider(
            IEnumerable<IColumnInfoDescriptorService> descriptorServices,
            AiChatSettings aiChatSettings,
            ILogger<EfCoreSchemaPromptProvider> logger)
        {
            this.descriptorServices = descriptorServices;
            this.aiChatSettings = aiChatSettings;
            this.logger = logger;
        }

        public async Task<string> GetSchemaPromptAsync(CancellationToken cancellationToken)
        {
            try
            {
                var maxTables = aiChatSettings.SchemaMaxTables;
                var maxColumns = aiChatSettings.SchemaMaxColumnsPerTable;
                var maxChars = aiChatSettings.SchemaMaxChars;

                // Collected before the model walk so the same list serves both the per-column
                // allowed values and the closing translation rules.
                var columnDescriptors = await CollectColumnDescriptorsAsync(cancellationToken);

                var contextFactories = HostManager.Host.Services.GetServices<IRuntimeDbContextFactory>();
                logger.LogDebug("Found {FactoryCount} IRuntimeDbContextFactory service(s) for schema introspection.", contextFactories.Count());

                // tableCount runs across all factories, so maxTables limits the whole prompt, not
                // each context.
                int tableCount = 0;
                string detectedDialect = null;
                var lines = new List<string>();

                foreach (var contextFactory in contextFactories)
                {
                    var db = contextFactory.CreateDbContext();
                    try
                    {
                        // Only the first context's provider sets the dialect; later factories
                        // cannot change it even if they use another provider.
                        detectedDialect ??= DetectSqlDialect(db.Database.ProviderName);

                        var tableLimitReached = false;
                        IModel model = db.Model;
                        // Sorting by table name keeps the output stable and decides which tables
                        // survive the maxTables cut.
                        foreach (var entityType in model.GetEntityTypes().OrderBy(e => e.GetTableName()))
                        {
                            cancellationToken.ThrowIfCancellationRequested();

                            // Entity types with no table name are skipped and do not count toward
                            // the table limit.
                            var table = entityType.GetTableName();
                            if (string.IsNullOrWhiteSpace(table))
                                continue;

                            // Checked before the table is added: with maxTables 2, the third named
                            // table triggers the marker and ends this model's loop.
                            if (tableCount >= maxTables)
                            {
                                logger.LogWarning("Schema truncated: max table limit of {MaxTables} reached. Remaining tables omitted.", maxTables);
                                lines.Add($"-- Schema truncated: only first {maxTables} tables included.");
                                tableLimitReached = true;
                                break;
                            }

                            lines.Add("Table: " + table);
                            tableCount++;

                            // Columns are sorted by name before taking, so with maxColumns 3 and
                            // five columns the three alphabetically first are listed, followed by
                            // a line saying 2 more were omitted.
                            var props = entityType.GetProperties()
                                .OrderBy(p => p.GetColumnName())
                                .Take(maxColumns)
                                .ToList();

                            var totalColumns = entityType.GetProperties().Count();
                            if (totalColumns > maxColumns)
                            {
                                logger.LogWarning(
                                    "Table {Table}: {Total} columns found, only first {Max} included in schema prompt.",
                                    table, totalColumns, maxColumns);
                            }

                            foreach (var prop in props)
                            {
                                var col = prop.GetColumnName();
                                var clr = prop.ClrType.Name;

                                // Descriptors match on table and column name ignoring case; when
                                // several match, the first one collected wins.
                                var descriptor = columnDescriptors.FirstOrDefault(d =>
                                    string.Equals(d.TableName, table, StringComparison.OrdinalIgnoreCase) &&
                                    string.Equals(d.ColumnName, col, StringComparison.OrdinalIgnoreCase));

                                if (descriptor != null)
                                {
                                    // Only the descriptor's English keys are listed here; their
                                    // localized forms go into the translation rules.
                                    var allowedValues = string.Join(", ",
                                        descriptor.ValueTranslations.Keys.Select(v => "'" + v + "'"));
                                    lines.Add($"  - {col} ({clr}) [allowed values: {allowedValues}]");
                                }
                                else
                                {
                                    lines.Add($"  - {col} ({clr})");
                                }
                            }

                            if (totalColumns > maxColumns)
                                lines.Add($"  -- {totalColumns - maxColumns} more column(s) omitted.");

                            lines.Add(string.Empty);
                        }

                        // Also stops visiting further factories, so no more tables are added once
                        // the limit has been hit.
                        if (tableLimitReached)
                            break;
                    }
                    finally
                    {
                        // Each context is disposed even if the model walk throws or is cancelled.
                        if (db is not null)
                            await db.DisposeAsync();
                    }
                }

                // With no factories the dialect stays null and the header says plain "SQL".
                var dialect = detectedDialect ?? "SQL";
                // Inserted at the front after the walk because the dialect is known only once a
                // context has been created.
                lines.InsertRange(0, new[]
                {
                    "Database schema overview:",
                    "Return " + dialect + " only when asked to generate a query.",
                    "If asked to query, prefer read-only SELECT statements.",
                    ""
                });

                // The rules go after the tables and before the length cap, so a tight maxChars
                // cuts them off first.
                AppendTranslationRules(lines, columnDescriptors);

                logger.LogDebug("Schema prompt built with {TableCount} table(s) and {DescriptorCount} column descriptor(s).", tableCount, columnDescriptors.Count);

                var prompt = string.Join(Environment.NewLine, lines);

                if (prompt.Length > maxChars)
                {
                    logger.LogWarning(
                        "Schema prompt exceeded {MaxChars} characters ({Actual} chars). Truncating to fit context window.",
                        maxChars, prompt.Length);
                    // The marker is appended after cutting, so the returned text can exceed
                    // maxChars by the marker's length.
                    prompt = prompt[..maxChars] + $"{Environment.NewLine}-- Schema truncated at {maxChars} characters.";
                }

                return prompt;
            }
            catch (OperationCanceledException)
            {
                logger.LogInformation("Schema prompt generation was cancelled.");
                throw;
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Failed to build DB schema prompt.");
                throw;
            }
        }

        /// <summary>
        /// Checks run in order and ignore case; the first substring found wins, and any other
        /// provider name yields plain "SQL".
        /// </summary>
        private static string DetectSqlDialect(string providerName) => providerName switch
        {
            string name when name.Contains("SqlServer", StringComparison.OrdinalIgnoreCase) => "SQL Server T-SQL",
            string name when name.Contains("Npgsql", StringComparison.OrdinalIgnoreCase) => "PostgreSQL SQL",
            string name when name.Contains("Sqlite", StringComparison.OrdinalIgnoreCase) => "SQLite SQL",
            string name when name.Contains("MySql", StringComparison.OrdinalIgnoreCase) => "MySQL SQL",
            string name when name.Contains("Oracle", StringComparison.OrdinalIgnoreCase) => "Oracle SQL",
            _ => "SQL"
        };

        /// <summary>
        /// Descriptor services are awaited one after another in registration order, with
        /// cancellation checked before each service.
        /// </summary>
        private async Task<List<IColumnInfoDescriptor>> CollectColumnDescriptorsAsync(CancellationToken cancellationToken)
        {
            var result = new List<IColumnInfoDescriptor>();
            foreach (var service in descriptorServices)
            {
                cancellationToken.ThrowIfCancellationRequested();
                var descriptors = await service.GetColumnInfoDescriptorsAsync();
                result.AddRange(descriptors);
            }
            logger.LogDebug("Collected {Count} column descriptor(s) from {ServiceCount} descriptor service(s).", result.Count, descriptorServices.Count());
            return result;
        }

        /// <summary>
        /// Writes nothing, not even the heading, when there are no descriptors.
        /// </summary>
        private static void AppendTranslationRules(List<string> lines, List<IColumnInfoDescriptor> descriptors)
        {
            if (descriptors.Count == 0)
                return;

            lines.Add("Enum/lookup column translation rules (ALWAYS use the English value in SQL, never translate it):");

            foreach (var descriptor in descriptors)
            {
                // Each English value gets its own line mapping its localized forms to it; a value
                // 'Open' with translations A and B becomes "Table.Column: 'Open' <- [A, B]".
                foreach (var (englishValue, translations) in descriptor.ValueTranslations)
                {
                    var localized = string.Join(", ", translations);
                    lines.Add($"  {descriptor.TableName}.{descriptor.ColumnName}: '{englishValue}' <- [{localized}]");
                }
            }

            lines.Add(string.Empty);
        }
    }
}
