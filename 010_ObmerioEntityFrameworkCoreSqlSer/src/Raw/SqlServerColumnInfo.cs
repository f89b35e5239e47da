/*
 * Row shape for INFORMATION_SCHEMA.COLUMNS, filled by GetColumns, with each property bound to its
 * catalog column through Column attributes.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.EntityFrameworkCore.SqlServer.Raw;

public class SqlServerColumnInfo
{
    [Column("COLUMN_NAME")] public string Name { get; set; }

    [Column("DATA_TYPE")] public string ColumnType { get; set; }

    [Column("CHARACTER_MAXIMUM_LENGTH")] public int ColumnSize { get; internal set; } = 0;

    [Column("ORDINAL_POSITION")] public int Position { get; internal set; } = 0;
}
