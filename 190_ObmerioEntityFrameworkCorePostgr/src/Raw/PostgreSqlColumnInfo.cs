/*
 * Row shape for information_schema.columns, with each property bound by its Column attribute;
 * character_maximum_length is null for non-character columns, hence int?.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.EntityFrameworkCore.PostgreSql.Raw
{
    public sealed class PostgreSqlColumnInfo
    {
        [Column("column_name")]
        public string Name { get; set; } = string.Empty;

        [Column("data_type")]
        public string ColumnType { get; set; } = string.Empty;

        [Column("character_maximum_length")]
        public int? ColumnSize { get; internal set; }

        [Column("ordinal_position")]
        public int Position { get; internal set; }
    }
}
