/*
 * Gives SQLite a distinct campaigns context type that only passes its typed options to the base
 * context.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.Sqlite
{
    public class SqliteCampaignsDbContext : CampaignsDbContext
    {
        public SqliteCampaignsDbContext(DbContextOptions<SqliteCampaignsDbContext> options) : base(options) { }
    }
}
