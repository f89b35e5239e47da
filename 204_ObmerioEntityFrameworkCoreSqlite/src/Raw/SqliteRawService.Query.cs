using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.EntityFrameworkCore.Sqlite.Raw
{
    /// <summary>
    /// The forms the database importers use: a service over a context factory, and whole-table reads.
    /// </summary>
    public partial class SqliteRawService
    {
        public SqliteRawService(IGenericDbContextFactory<GenericDbContext> contextFactory)
            : this(contextFactory.CreateDbContext)
        {
        }

        /// <summary>
        /// All rows of the table, filtered and ordered in memory; a failure comes back as the response.
        /// </summary>
        public async Task<ServiceResponse<List<T>>> Query<T>(string tableName, Func<T, bool>? predicate = null,
            Func<T, object?>? orderBy = null, CancellationToken cancellationToken = default) where T : new()
        {
            try
            {
                await using var context = CreateDbContext();
                IEnumerable<T> rows = await RawTableReader.ReadAsync<T>(context, $"SELECT * FROM \"{tableName.Replace("\"", "\"\"")}\"", cancellationToken);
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
}
