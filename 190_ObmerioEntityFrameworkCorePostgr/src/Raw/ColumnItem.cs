/*
 * Links one entity property to its table column name, column type text and MaxLength size.
 */
namespace Obmerio.EntityFrameworkCore.PostgreSql.Raw
{
    public sealed class ColumnItem
    {
        public int ColumnSize { get; internal set; }

        public string PropertyName { get; set; } = string.Empty;

        public string ColumnName { get; set; } = string.Empty;

        public string ColumnType { get; set; } = string.Empty;
    }
}
