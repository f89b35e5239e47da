using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.EntityFrameworkCore.Sqlite.Raw
{
    /// <summary>
    /// SQLite schema (database name) list item.
    /// </summary>
    public sealed class SqliteSchemaInfo
    {
        /// <summary>
        /// Defaults to "main"; GetSchemas returns exactly one item with that value.
        /// </summary>
        [Column("SchemaName")]
        public string SchemaName { get; set; } = "main";
    }
}
