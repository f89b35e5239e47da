using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.EntityFrameworkCore.Sqlite.Raw
{
    /// <summary>
    /// SQLite 列信息模型（用于 pragma_table_info 查询结果映射）。
    /// </summary>
    public sealed class SqliteColumnInfo
    {
        /// <summary>
        /// 列顺序（基于 0）。
        /// </summary>
        [Column("position")]
        public int Position { get; internal set; }

        /// <summary>
        /// 列名。
        /// </summary>
        [Column("name")]
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// 列类型。
        /// </summary>
        [Column("type")]
        public string ColumnType { get; set; } = string.Empty;

        /// <summary>
        /// 1 表示 NOT NULL，0 表示可空。
        /// </summary>
        [Column("notnull")]
        public int NotNull { get; set; }

        /// <summary>
        /// 是否可空（由 notnull 计算得到）。
        /// </summary>
        [NotMapped]
        public bool IsNullable => NotNull == 0;
    }
}
