/*
 * Database engines a copy run can name as source or target.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseCopier
{
    public enum DatabaseProviderType
    {
        SqlServer,
        Sqlite,
        PostgreSql
    }
}
