/*
 * Reads PostgreSQL catalog data through EF Core raw SQL queries: non-template databases, schemas,
 * a schema's tables and columns, and the current database name. Each method creates a new
 * DbContext from the factory passed to the constructor and awaits the full result. Rows are mapped
 * onto small row classes by their Column attribute names. Names supplied by callers are sent as
 * Npgsql parameters and never placed in the SQL text.
 */
using Microsoft.EntityFrameworkCore;
using Npgsql;
using Obmerio.EntityFrameworkCore.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.EntityFrameworkCore.PostgreSql.Raw
{
    public class PostgreSqlRawService : GenericDataService
    {
        public PostgreSqlRawService(Func<DbContext> createDbContext) : base(createDbContext, null)
        {
        }

        public async Task<List<PostgreSqlDatabaseInfo>> GetDatabases()
        {
            var db = CreateDbContext().Database;
            var sql = """
                      SELECT datname FROM pg_database WHERE datistemplate = false;
                      """;
            // The datistemplate filter leaves out template databases, so only regular databases
            // are listed.
            var query = db.SqlQueryRaw<PostgreSqlDatabaseInfo>(sql);
            var result = await query.ToListAsync();
            return result;
        }

        public async Task<List<PostgreSqlSchemaInfo>> GetSchemas()
        {
            var db = CreateDbContext().Database;
            var sql = """
                      SELECT schema_name FROM information_schema.schemata;
                      """;
            var query = db.SqlQueryRaw<PostgreSqlSchemaInfo>(sql);
            var result = await query.ToListAsync();
            return result;
        }

        public async Task<List<PostgreSqlTableInfo>> GetTables(string schemaName = "public")
        {
            var db = CreateDbContext().Database;

            // The parameter name matches @schemaName in the SQL, and the default lists the public
            // schema. information_schema.tables also includes views.
            var schemaNameParam = new NpgsqlParameter("schemaName", schemaName);

            var sql = """
                      SELECT table_name, table_schema FROM information_schema.tables WHERE table_schema = @schemaName;
                      """;
            var query = db.SqlQueryRaw<PostgreSqlTableInfo>(sql, schemaNameParam);
            var result = await query.ToListAsync();
            return result;
        }

        public async Task<List<PostgreSqlColumnInfo>> GetColumns(string tableName, string schemaName = "public")
        {
            var db = CreateDbContext().Database;

            // Both names are needed because the same table name can exist in several schemas.
            // There is no ORDER BY, so callers needing column order should sort by Position.
            var tableNameParam = new NpgsqlParameter("tableName", tableName);
            var schemaNameParam = new NpgsqlParameter("schemaName", schemaName);
            var sql = """
                      SELECT column_name, data_type, character_maximum_length, ordinal_position FROM information_schema.columns WHERE table_name = @tableName AND table_schema = @schemaName;
                      """;
            var query = db.SqlQueryRaw<PostgreSqlColumnInfo>(sql, tableNameParam, schemaNameParam);
            var result = await query.ToListAsync();
            return result;
        }

        public async Task<string?> GetDbName()
        {
            var db = CreateDbContext().Database;
            var sql = """
                      SELECT current_database() AS "Name"
                      """;

            var query = db.SqlQueryRaw<DbName>(sql);
            // The alias Name matches DbName.Name so the row maps onto it. No row, or a null name,
            // yields an empty string, so the result is never null despite string?.
            var result = await query.FirstOrDefaultAsync();
            return result?.Name == null ? string.Empty : result.Name;
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }

    /// <summary>
    /// Row shape for information_schema.schemata, mapped through schema_name.
    /// </summary>
    public sealed class PostgreSqlSchemaInfo
    {
        [Column("schema_name")]
        public string SchemaName { get; set; } = string.Empty;
    }

    public sealed class PostgreSqlTableInfo
    {
        [Column("table_name")]
        public string TableName { get; set; } = string.Empty;

        [Column("table_schema")]
        public string SchemaName { get; set; } = string.Empty;
    }
}
