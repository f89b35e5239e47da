namespace Obmerio.EntityFrameworkCore.Sqlite.Raw
{
    /// <summary>
    /// 数据库名称模型，用于读取当前 SQLite 数据库名称（main）。
    /// </summary>
    public class DbName
    {
        /// <summary>
        /// Filled from the "Name" alias selected in SqliteRawService.GetDbName.
        /// </summary>
        public string Name { get; set; } = string.Empty;
    }
}
