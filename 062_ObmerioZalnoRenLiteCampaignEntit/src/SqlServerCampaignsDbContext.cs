/*
 * SQL Server campaigns context that adds nothing beyond typing its options to this subclass.
 */
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.SqlServer;

public class SqlServerCampaignsDbContext(
    DbContextOptions<SqlServerCampaignsDbContext> options)
    : CampaignsDbContext(options);
