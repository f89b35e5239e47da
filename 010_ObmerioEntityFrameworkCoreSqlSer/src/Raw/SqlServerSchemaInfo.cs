/*
 * Row shape for sys.schemas, with catalog columns bound through Column attributes.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.EntityFrameworkCore.SqlServer.Raw;

public class SqlServerSchemaInfo
{
    [Column("name")] public string SchemaName { get; set; }

    [Column("schema_id")] public int SchemaId { get; set; }

    [Column("principal_id")] public int PrincipalId { get; set; }
}
