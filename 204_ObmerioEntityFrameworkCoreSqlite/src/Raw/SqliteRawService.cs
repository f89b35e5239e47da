using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Obmerio.EntityFrameworkCore.Generic;
using Microsoft.EntityFrameworkCore;

namespace Obmerio.EntityFrameworkCore.Sqlite.Raw
{
    /// <summary>
    /// SQLite raw SQL service (relational facade based)
    /// </summary>
    public partial class SqliteRawService : GenericDataService
    {
        public SqliteRawService(Func<DbContext> createDbContext)
            : base(createDbContext)
        {
        }

        public async Task<List<SqliteDatabaseInfo>> GetDatabases()
        {
            return await Task.FromResult<List<SqliteDatabaseInfo>>(
            [
                new() { DatabaseName = "main" }
            ]);
        }

        public async Task<List<SqliteSchemaInfo>> GetSchemas()
        {
            return await Task.FromResult<List<SqliteSchemaInfo>>(
            [
                new() { SchemaName = "main" }
            ]);
        }

        public async Task<List<SqliteTableInfo>> GetTables(string schemaName = "main")
        {
            var schema = ValidateSchemaName(schemaName);
            // The schema is spliced into the SQL text both as a literal and as a qualifier, which
            // is why it passes ValidateSchemaName first; names starting with sqlite_ are SQLite's
            // internal tables and are left out.
            var query = CreateDbContext().Database.SqlQueryRaw<SqliteTableInfo>($"SELECT name, '{schema}' AS SchemaName FROM {schema}.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%' ORDER BY name;");
            return await query.ToListAsync();
        }

        private static string ValidateSchemaName(string schemaName)
        {
            var value = string.IsNullOrWhiteSpace(schemaName) ? "main" : schemaName.Trim();
            // Only a plain identifier passes: "main" or "temp" are returned as is, "my-db" throws,
            // and null or blank input becomes "main".
            if (!Regex.IsMatch(value, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                throw new ArgumentException($"Invalid SQLite schema name: '{value}'.", nameof(schemaName));

            return value;
        }

        public async Task<List<SqliteColumnInfo>> GetColumns(string tableName, string schemaName = "main")
        {
            // A blank table name returns an empty list without touching the database.
            if (string.IsNullOrWhiteSpace(tableName))
                return new List<SqliteColumnInfo>();

            var schema = string.IsNullOrWhiteSpace(schemaName) ? "main" : schemaName;
            var tableNameParam = new SqliteParameter("@tableName", tableName);
            // cid is aliased to position to fill SqliteColumnInfo.Position, and notnull is
            // double-quoted because it is an SQL keyword.
            var sql = "SELECT name, type, cid AS position, \"notnull\" FROM pragma_table_info(@tableName);";

            var query = CreateDbContext().Database.SqlQueryRaw<SqliteColumnInfo>(sql, tableNameParam);
            return await query.ToListAsync();
        }

        public async Task<string> GetDbName()
        {
            FormattableString sql = $"SELECT 'main' AS Name";
            var query = CreateDbContext().Database.SqlQuery<DbName>(sql);
            var dbName = await query.FirstOrDefaultAsync();
            // Falls back to "main" if no row comes back.
            return dbName?.Name ?? "main";
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
