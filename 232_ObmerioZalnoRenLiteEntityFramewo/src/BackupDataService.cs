using System.Diagnostics;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Services;

public class BackupDataService : GenericDataServiceBase, IBackupService
{
    public BackupDataService()
    {
        // Each backup runs on a new context from the shared SQL Server factory.
        var contextFactory = HostManager.GetRequiredService<IGenericDbContextFactory>();
        SetContextFactory(() => contextFactory.CreateDbContext());
    }

    public async Task BackupDatabaseAsync(string dbName, string path)
    {
        try
        {
            // The name and the path go in as parameters. INIT overwrites an existing backup file
            // at that path.
            var result = await ExecuteSql("BACKUP DATABASE {0} TO DISK = {1} WITH INIT, COPY_ONLY, COMPRESSION", dbName, path);
            // ExecuteSql reports a failure in its response; it is thrown so callers see it.
            if (!result.IsSuccess) throw result.Exception ?? new InvalidOperationException(result.Message);
        }
        catch (Exception ex)
        {
            Debug.WriteLine("Error during backup: " + ex.Message);
            // Rethrown after logging so callers still see the failure; the debug line is the only
            // trace kept here.
            throw;
        }
    }
}
