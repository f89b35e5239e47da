/*
 * Declares an asynchronous backup of a named database to a path.
 */
namespace Obmerio.Core.Data
{
    public interface IBackupDataService
    {
        Task BackupDatabaseAsync(string dbName, string path);
    }
}
