using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.EntityFrameworkCore.SqlServer.Raw;

/// <summary>
/// The forms the database importers use: a service over a context factory for a named database,
/// and whole-table reads.
/// </summary>
public partial class SqlServerRawService
{
    public SqlServerRawService(IGenericDbContextFactory<GenericDbContext> contextFactory, string databaseName)
        : this(contextFactory.CreateDbContext)
    {
        DatabaseName = databaseName;
    }

    public string? DatabaseName { get; }

    /// <summary>
    /// All rows of the dbo table (in DatabaseName when given), filtered and ordered in memory; a
    /// failure comes back as the response.
    /// </summary>
    public async Task<ServiceResponse<List<T>>> Query<T>(string tableName, Func<T, bool>? predicate = null,
        Func<T, object?>? orderBy = null, CancellationToken cancellationToken = default) where T : new()
    {
        try
        {
            var table = $"[{tableName.Replace("]", "]]")}]";
            if (!string.IsNullOrEmpty(DatabaseName)) table = $"[{DatabaseName.Replace("]", "]]")}].[dbo].{table}";
            await using var context = CreateDbContext();
            IEnumerable<T> rows = await RawTableReader.ReadAsync<T>(context, $"SELECT * FROM {table}", cancellationToken);
            if (predicate != null) rows = rows.Where(predicate);
            if (orderBy != null) rows = rows.OrderBy(orderBy);
            return ServiceResponseBuilder.FromResult(rows.ToList());
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<List<T>>(ex);
        }
    }
}
