using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.EntityFrameworkCore.Sqlite.Raw
{
    /// <summary>
    /// SQLite table information model (for mapping sqlite_master query results)
    /// </summary>
    public sealed class SqliteTableInfo
    {
        /// <summary>
        /// Table name
        /// </summary>
        [Column("name")]
        public string TableName { get; set; } = string.Empty;

        /// <summary>
        /// Schema name
        /// </summary>
        [Column("SchemaName")]
        public string SchemaName { get; set; } = "main";
    }
}
