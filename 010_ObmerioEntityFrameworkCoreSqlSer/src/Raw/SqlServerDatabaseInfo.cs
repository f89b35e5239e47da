/*
 * Row shape for sys.databases as read by GetDatabases, where Column attributes map the catalog
 * names.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace Obmerio.EntityFrameworkCore.SqlServer.Raw
{
    public class SqlServerDatabaseInfo
    {
        [Column("name")]
        public string DatabaseName { get; set; }

        [Column("database_id")]
        public int DatabaseId { get; set; }

        [Column("compatibility_level")]
        public byte CompatibilityLevel { get; set; }
    }
}
