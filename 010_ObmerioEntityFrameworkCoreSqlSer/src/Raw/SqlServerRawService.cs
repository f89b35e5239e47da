/*
 * Reads SQL Server catalog data and issues raw commands through the DbContext factory inherited
 * from GenericDataService. Each method calls CreateDbContext for its own context, so no state is
 * shared between calls. The queries are mapped through SqlQueryRaw onto the Raw info classes,
 * which line up with the result columns through their Column attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.EntityFrameworkCore.SqlServer.Raw;

public partial class SqlServerRawService : GenericDataService
{
    public SqlServerRawService(Func<DbContext> createDbContext) : base(createDbContext)
    {
    }

    public async Task<List<SqlServerDatabaseInfo>> GetDatabases()
    {
        var query = CreateDbContext().Database.SqlQueryRaw<SqlServerDatabaseInfo>("SELECT * FROM sys.databases d;");
        return await query.ToListAsync();
    }

    public async Task<List<SqlServerSchemaInfo>> GetSchemas()
    {
        var query = CreateDbContext().Database.SqlQueryRaw<SqlServerSchemaInfo>("SELECT * FROM sys.schemas s;");
        return await query.ToListAsync();
    }

    /// <summary>
    /// Schema id 1 is dbo in SQL Server, so by default only dbo tables are listed.
    /// </summary>
    public async Task<List<SqlServerTableInfo>> GetTables(int schemaId = 1)
    {
        var schemaIdParam = new SqlParameter("@schemaId", schemaId);
        var query = CreateDbContext().Database.SqlQueryRaw<SqlServerTableInfo>(
            "SELECT * FROM sys.tables t WHERE t.schema_id = @schemaId;", schemaIdParam);
        return await query.ToListAsync();
    }

    public async Task<List<SqlServerColumnInfo>> GetColumns(string tableName, string schemaName = "dbo")
    {
        var tableNameParam = new SqlParameter("@tableName", tableName);
        var schemaNameParam = new SqlParameter("@schemaName", schemaName);
        // The parameters are bound by name, so their order in the argument list does not have to
        // follow their order in the SQL.
        var query = CreateDbContext().Database.SqlQueryRaw<SqlServerColumnInfo>(
            "SELECT c.* FROM INFORMATION_SCHEMA.COLUMNS c WHERE c.TABLE_NAME = @tableName AND c.TABLE_SCHEMA = @schemaName;",
            schemaNameParam, tableNameParam);
        return await query.ToListAsync();
    }

    public int Identity_Insert_On(string databaseName, string schemaName, string tableName)
    {
        // The three names are interpolated as written, so any brackets they need must come from
        // the caller.
        var sql = $"SET IDENTITY_INSERT {databaseName}.{schemaName}.{tableName} ON";
        return CreateDbContext().Database.ExecuteSqlRaw(sql);
    }

    public int Identity_Insert_Off(string databaseName, string schemaName, string tableName)
    {
        var sql = $"SET IDENTITY_INSERT {databaseName}.{schemaName}.{tableName} OFF";
        return CreateDbContext().Database.ExecuteSqlRaw(sql);
    }

    public async Task<string> GetDbName()
    {
        // The alias Name matches DbName.Name, so the single value maps onto that property.
        var query = CreateDbContext().Database.SqlQueryRaw<DbName>("SELECT DB_NAME() AS Name");
        return (await query.FirstOrDefaultAsync()).Name;
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
