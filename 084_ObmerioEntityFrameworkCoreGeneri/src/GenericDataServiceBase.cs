using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Obmerio.Core.Data;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.EntityFrameworkCore.Generic;

/// <summary>
/// Runs raw SQL through contexts from the supplied factory; failures are logged and returned as a
/// ServiceResponse instead of being thrown.
/// </summary>
public class GenericDataServiceBase
{
    private Func<DbContext> createDbContext;

    private ILogger _logger = NullLogger.Instance;

    /// <summary>
    /// Each call gets a new context; derived classes override this to attach a shared transaction.
    /// </summary>
    protected virtual DbContext CreateDbContext()
    {
        DbContext loDbContext = createDbContext.Invoke();
        return loDbContext;
    }

    protected void SetContextFactory(Func<DbContext> createDbContext)
    {
        this.createDbContext = createDbContext;
    }

    protected void SetLogger(ILogger logger)
    {
        // Falls back to the no-op logger so logging calls never need a null check.
        _logger = logger ?? NullLogger.Instance;
    }

    /// <summary>
    /// Runs a raw query mapped to T and, if given, composes the filter onto it before execution, so
    /// the filtering happens in the database query.
    /// </summary>
    public async Task<ServiceResponse<List<T>>> ExecuteSql<T>(
        string sql,
        Func<IQueryable<T>, IQueryable<T>>? queryFilter,
        params object[] parameters)
    {
        try
        {
            // The context is disposed when the method returns, after ToListAsync has materialized
            // the results.
            using var context = CreateDbContext();

            var query = context.Database.SqlQueryRaw<T>(sql, parameters);
            // 👇 Aplica el filtro solo si queryFilter != null
            var filtered = queryFilter != null
                ? queryFilter(query)
                : query;

            return ServiceResponseBuilder.FromResult(await filtered.Cast<T>().ToListAsync());
        }
        catch (Exception ex)
        {
            // Only the SQL text is logged; parameter values are not written to the log.
            _logger.LogError(ex, "SQL execution failed. SQL={Sql}", sql);
            // The SQL text is attached to the response details for the caller.
            return ServiceResponseBuilder.FromException<List<T>>(ex).WithDetails(sql);
        }
    }

    /// <inheritdoc cref="ExecuteSql{T}(string, Func{IQueryable{T}, IQueryable{T}}?, object[])"/>
    [Obsolete("Use ExecuteSql<T>(string, Func<IQueryable<T>, IQueryable<T>>, params object[]) to avoid Telerik.DataSource dependency.")]
    public async Task<ServiceResponse<List<T>>> ExecuteSql<T>(
        string sql,
        IEnumerable<IFilterDescriptor> filterDescriptors,
        params object[] parameters)
    {
        try
        {
            using var context = CreateDbContext();

            var query = context.Database.SqlQueryRaw<T>(sql, parameters);
            // Telerik filter descriptors are turned into a Where expression over the raw query.
            var filtered = query.Where(filterDescriptors); // ← Telerik.DataSource.Extensions

            return ServiceResponseBuilder.FromResult(await filtered.Cast<T>().ToListAsync());
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "SQL execution failed. SQL={Sql}", sql);
            return ServiceResponseBuilder.FromException<List<T>>(ex).WithDetails(sql);
        }
    }

    /// <summary>
    /// Executes a parameterized SQL query and returns a typed result set.
    /// </summary>
    /// <remarks>
    /// Always pass variable values via <paramref name="parameters"/> using positional placeholders (<c>{0}</c>, <c>{1}</c>…).
    /// Never interpolate user input directly into the SQL string to prevent SQL injection.
    /// </remarks>
    public async Task<ServiceResponse<List<TItem>>> ExecuteSql<TItem>(string sql, params object[] parameters)
    {
        // The context is created outside the try here, so a failure while creating it propagates
        // instead of becoming an error response.
        using var context = CreateDbContext();

        try
        {
            var q = context.Database.SqlQueryRaw<TItem>(sql, parameters);
            return ServiceResponseBuilder.FromResult(await q.ToListAsync());
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "SQL execution failed. SQL={Sql}", sql);
            return ServiceResponseBuilder.FromException<List<TItem>>(ex).WithDetails(sql);
        }
    }

    /// <summary>
    /// Executes a parameterized SQL command (INSERT, UPDATE, DELETE, EXEC) and returns the number of affected rows.
    /// </summary>
    /// <remarks>
    /// Always pass variable values via <paramref name="parameters"/> using positional placeholders (<c>{0}</c>, <c>{1}</c>…).
    /// Never interpolate user input directly into the SQL string to prevent SQL injection.
    /// </remarks>
    public async Task<ServiceResponse<int>> ExecuteSql(string sql, params object[] parameters)
    {
        try
        {
            await using var context = CreateDbContext();
            // Returns the affected row count as reported by the provider.
            var result = await context.Database.ExecuteSqlRawAsync(sql, parameters);

            return ServiceResponseBuilder.FromResult(result);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "SQL execution failed. SQL={Sql}", sql);
            return ServiceResponseBuilder.FromException<int>(ex).WithDetails(sql);
        }
    }

}
