/*
 * A PostgreSQL subclass of FileStoreDbContext whose constructor only forwards its typed options to
 * the base context.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.PostgreSql {

    public class PostgreSqlFileStoreDbContext : FileStoreDbContext {

        public PostgreSqlFileStoreDbContext(DbContextOptions<PostgreSqlFileStoreDbContext> options)
            : base(options) {
        }
    }
}
