/*
 * A mapping from one entity property to its SQL column name, type and size.
 */
namespace Obmerio.EntityFrameworkCore.SqlServer.Raw
{
    public class ColumnItem
    {
        public string PropertyName { get; set; }
        public string ColumnName { get; set; }

        public string ColumnType { get; set; } = string.Empty;

        public int ColumnSize { get; internal set; }
    }
}
