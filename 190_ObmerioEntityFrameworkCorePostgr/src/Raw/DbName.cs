namespace Obmerio.EntityFrameworkCore.PostgreSql.Raw
{
    // DTO mapping for results
    public sealed class DbName
    {
        /// <summary>
        /// Filled by GetDbName, whose query aliases current_database() as "Name" to match this
        /// property.
        /// </summary>
        public string Name { get; set; } = string.Empty;
    }
}
