/*
 * Gives the shared translations context its own options type, so SQLite migrations and tooling can
 * target it separately.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Sqlite
{
    public class SqliteTranslationsDbContext : TranslationsDbContext
    {
        public SqliteTranslationsDbContext(DbContextOptions<SqliteTranslationsDbContext> options)
            : base(options)
        {
        }

    }
}
