/*
 * Builds SqliteCampaignsDbContext instances from a caller-supplied options callback. When there is
 * no callback, as for EF Core design-time tooling, it falls back to a local SQLite file.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.Sqlite
{
    public class SqliteCampaignsDbContextFactory : ISqliteCampaignsDbContextFactory, IDesignTimeDbContextFactory<SqliteCampaignsDbContext>
    {
        private readonly Action<DbContextOptionsBuilder> _configureDbContext;

        public SqliteCampaignsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
        {
            _configureDbContext = configureDbContext;
        }

        /// <summary>
        /// Leaves the callback null, so CreateDbContext uses the default file.
        /// </summary>
        public SqliteCampaignsDbContextFactory() { }

        /// <summary>
        /// The args array is never read, and each call returns a new context.
        /// </summary>
        public SqliteCampaignsDbContext CreateDbContext(string[] args = null)
        {
            var optionsBuilder = new DbContextOptionsBuilder<SqliteCampaignsDbContext>();
        
            if (_configureDbContext == null)
            {
                optionsBuilder.UseSqlite("Data Source=campaigns.db");
            }
            else
            {
                _configureDbContext(optionsBuilder);
            }
        
            return new SqliteCampaignsDbContext(optionsBuilder.Options);
        }
    }
}
