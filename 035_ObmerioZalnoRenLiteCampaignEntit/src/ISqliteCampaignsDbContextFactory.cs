using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.Sqlite;

/// <summary>
/// Extends the design-time factory so migrations tooling can discover it; its CreateDbContext
/// takes optional arguments, so it serves run-time callers too.
/// </summary>
public interface ISqliteCampaignsDbContextFactory : IDesignTimeDbContextFactory<SqliteCampaignsDbContext>
{
}
