using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Microsoft.Data.Sqlite;

namespace Obmerio.EntityFrameworkCore.Sqlite.Raw
{
    /// <summary>
    /// 数据列英文名称清单
    /// </summary>
    public sealed class ColumnItem
    {
        /// <summary>
        /// 获取或设置属性名称。
        /// </summary>
        public string PropertyName { get; set; } = string.Empty;

        /// <summary>
        /// 获取或设置列名称。
        /// </summary>
        public string ColumnName { get; set; } = string.Empty;

        /// <summary>
        /// 列类型
        /// </summary>
        public string ColumnType { get; set; } = string.Empty;

        /// <summary>
        /// 获取或设置列大小（字符数）。
        /// </summary>
        public int ColumnSize { get; internal set; }
    }

}
