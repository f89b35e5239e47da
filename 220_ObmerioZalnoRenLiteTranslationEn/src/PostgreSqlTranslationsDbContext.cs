using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.PostgreSql;

/// <summary>
/// PostgreSQL subclass of the translations context, so its migrations and snapshot bind to this
/// provider.
/// </summary>
public class PostgreSqlTranslationsDbContext : TranslationsDbContext
{
    public PostgreSqlTranslationsDbContext(DbContextOptions<PostgreSqlTranslationsDbContext> options) : base(options)
    {
    }
}
