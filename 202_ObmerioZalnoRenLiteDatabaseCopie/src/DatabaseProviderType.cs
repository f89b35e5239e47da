/*
 * Lists the database engines that a copy can read from or write to.
 */
namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Application.DatabaseCopier;

public enum DatabaseProviderType
{
    SqlServer,
    Sqlite,
    PostgreSql
}
