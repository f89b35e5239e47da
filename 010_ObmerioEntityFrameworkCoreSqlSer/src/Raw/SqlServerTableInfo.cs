/*
 * Row shape for sys.tables as read by GetTables; PrincipalId is nullable because the catalog
 * column can be NULL.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.EntityFrameworkCore.SqlServer.Raw
{
    public class SqlServerTableInfo
    {
        [Column("name")]
        public string TableName { get; set; }

        [Column("schema_id")]
        public int SchemaId { get; set; }

        [Column("principal_id")]
        public int? PrincipalId { get; set; }

        [Column("object_id")]
        public int ObjectId { get; set; }
    }
}
