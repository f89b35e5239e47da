/*
 * Derives a SQL Server file-store context whose options are typed to this subtype and passes them
 * to the base.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.SqlServer;

public class SqlServerFileStoreDbContext : FileStoreDbContext
{
    public SqlServerFileStoreDbContext(DbContextOptions<SqlServerFileStoreDbContext> options) : base(options)
    {
    }
}
