/*
 * One pg_database row, with datname read into DatabaseName through the Column attribute.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.EntityFrameworkCore.PostgreSql.Raw
{
    public sealed class PostgreSqlDatabaseInfo
    {
        [Column("datname")]
        public string DatabaseName { get; set; } = string.Empty;
    }
}
