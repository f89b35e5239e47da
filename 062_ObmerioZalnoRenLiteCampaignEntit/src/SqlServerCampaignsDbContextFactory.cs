/*
 * Creates SQL Server campaigns contexts, either from a caller-supplied options delegate or, for EF
 * Core design-time tools, from a fixed local connection string.
 */
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.SqlServer;

public class SqlServerCampaignsDbContextFactory : ISqlServerCampaignsDbContextFactory, IDesignTimeDbContextFactory<SqlServerCampaignsDbContext>
{
    /// <summary>
    /// Null when the parameterless constructor is used, which makes CreateDbContext fall back to
    /// the built-in connection string.
    /// </summary>
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public SqlServerCampaignsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    public SqlServerCampaignsDbContextFactory()
    {
    }

    /// <summary>
    /// Each call builds fresh options and a new context that the caller owns and must dispose; args
    /// is ignored.
    /// </summary>
    public SqlServerCampaignsDbContext CreateDbContext(string[]? args = null)
    {
        var dbOptionBuilder = new DbContextOptionsBuilder<SqlServerCampaignsDbContext>();
        if (_configureDbContext == null)
        {
            dbOptionBuilder
               .UseSqlServer("Server=(localdb)\\mssqllocaldb;Database=ZalnoRenLiteCampaigns;Trusted_Connection=True;MultipleActiveResultSets=true");
        }
        else
            _configureDbContext(dbOptionBuilder);
        return new SqlServerCampaignsDbContext(dbOptionBuilder.Options);
    }
}
