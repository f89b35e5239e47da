/*
 * Contract for asynchronously backing up a named database to a path.
 */
using System.Threading.Tasks;

namespace Obmerio.Core.Data;



public interface IBackupService
{
    Task BackupDatabaseAsync(string dbName, string path);
}
