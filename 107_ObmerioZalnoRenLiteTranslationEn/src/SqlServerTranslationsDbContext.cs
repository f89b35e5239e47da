/*
 * Binds the shared translations context to options typed for SQL Server, giving this assembly's
 * migrations a context to target.
 */
using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.SqlServer;

public class SqlServerTranslationsDbContext : TranslationsDbContext
{
    public SqlServerTranslationsDbContext(
        DbContextOptions<SqlServerTranslationsDbContext> options) : base(options)
    {
    }
}
