using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.EntityFrameworkCore.Sqlite.Raw
{
    /// <summary>
    /// SQLite database list item.
    /// </summary>
    public sealed class SqliteDatabaseInfo
    {
        /// <summary>
        /// Maps the "name" result column; GetDatabases only ever returns "main".
        /// </summary>
        [Column("name")]
        public string DatabaseName { get; set; } = string.Empty;
    }
}
