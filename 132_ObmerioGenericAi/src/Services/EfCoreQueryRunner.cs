/*
 * Executes a SQL string against a database context from the first registered runtime context
 * factory and returns the result set as text. The first line holds the column names and each
 * following line holds one row. Fields are separated by tabs and lines by the platform newline.
 * The connection is opened here only if it was closed, and the finally block closes it again in
 * that case; a connection that was already open is left as it is.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obmerio.Core.Common;
using Obmerio.Generic.Ai.Abstractions;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.Generic.Ai.Services
{
    /// <summary>
    /// Runs AI-generated SELECT queries against the first active <see cref="IRuntimeDbContextFactory"/>.
    /// Returns a plain-text table of results (headers + rows, tab-separated).
    /// </summary>
    public sealed class EfCoreQueryRunner : ISqlQueryRunner
    {
        private readonly ILogger<EfCoreQueryRunner> logger;

        public EfCoreQueryRunner(ILogger<EfCoreQueryRunner> logger)
        {
            this.logger = logger;
        }

        public async Task<string> ExecuteSelectAsync(string sql, CancellationToken cancellationToken)
        {
            // First() throws InvalidOperationException when no factory is registered; when several
            // are, only the first is used.
            var contextFactory = HostManager.Host.Services.GetServices<IRuntimeDbContextFactory>().First();
            await using var context = contextFactory.CreateDbContext();

            logger.LogDebug("Executing AI-generated SELECT: {Sql}", sql);

            var connection = context.Database.GetDbConnection();
            // Remembered so the finally block closes only a connection this method opened.
            var startedWithClosedConnection = connection.State == System.Data.ConnectionState.Closed;
            if (startedWithClosedConnection)
                await context.Database.OpenConnectionAsync(cancellationToken);

            try
            {
                // The query runs inside a transaction that is never committed; disposing it
                // (after the reader) rolls back any changes the statement may have made.
                await using var transaction = await context.Database.BeginTransactionAsync(cancellationToken);

                var command = connection.CreateCommand();
                command.Transaction = transaction.GetDbTransaction();
                command.CommandText = sql;
                // The timeout is in seconds.
                command.CommandTimeout = 30;

                await using var reader = await command.ExecuteReaderAsync(cancellationToken);

                // Header names come from the reader's field metadata, so a query that returns no
                // rows still yields the header line.
                var headers = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
                var rows = new System.Collections.Generic.List<string>
                {
                    string.Join("\t", headers)
                };

                var rowCount = 0;
                while (await reader.ReadAsync(cancellationToken))
                {
                    var values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    // Null and DBNull values become empty fields: a row (1, null) for columns Id,
                    // Name is written as "1" followed by a tab and nothing.
                    rows.Add(string.Join("\t", values.Select(v => v == null || v == DBNull.Value ? "" : v.ToString())));
                    rowCount++;
                }

                logger.LogDebug("AI SELECT returned {RowCount} row(s). Columns: {Columns}", rowCount, string.Join(", ", headers));
                return string.Join(Environment.NewLine, rows);
            }
            catch (OperationCanceledException)
            {
                logger.LogInformation("AI SELECT execution was cancelled.");
                throw;
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Failed to execute AI-generated SELECT: {Sql}", sql);
                throw;
            }
            finally
            {
                // A failure to close is only logged, so it never replaces the returned result or
                // the exception already being rethrown.
                if (startedWithClosedConnection)
                {
                    try
                    {
                        await context.Database.CloseConnectionAsync();
                        logger.LogDebug("Closed database connection opened for AI SELECT execution.");
                    }
                    catch (Exception ex)
                    {
                        logger.LogWarning(ex, "Failed to close database connection after AI SELECT execution.");
                    }
                }
            }
        }
    }
}
