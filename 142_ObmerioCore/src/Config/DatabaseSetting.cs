/*
 * Holds one named database connection entry kept in HostManager's settings list.
 */
namespace Obmerio.Core.Config
{
    public class DatabaseSetting
    {
        /// <summary>
        /// Lookups compare this with string ==, so matching is case-sensitive and the first of any
        /// duplicates wins; UpdateDatabaseSetting copies only connectionString and providerName,
        /// never this.
        /// </summary>
        public string name { get; set; }
        public string description { get; set; }
        public string connectionString { get; set; }
        public string? providerName { get; set; } = null;
        public string? businessType { get; set; } = null;
    }
}
