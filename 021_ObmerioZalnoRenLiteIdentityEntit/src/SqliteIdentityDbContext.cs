using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Sqlite;

/// <summary>
/// Identity EF Core SQLite-specific DbContext implementation.
/// Provides all base Identity functionality for the SQLite provider.
/// </summary>
public class SqliteIdentityDbContext : IdentityDbContext
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SqliteIdentityDbContext"/> class.
    /// </summary>
    /// <param name="options">The options to be used by the DbContext.</param>
    public SqliteIdentityDbContext(DbContextOptions<SqliteIdentityDbContext> options) : base(options)
    {
    }
}
