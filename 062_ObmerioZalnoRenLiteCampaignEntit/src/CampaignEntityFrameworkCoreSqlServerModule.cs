/*
 * Autofac module that always registers the SQL Server migration service, and, only when the host's
 * current provider is "MsSql", builds one campaigns context factory bound to the current
 * database's connection string.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.SqlServer;

public class CampaignEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqlServerCampaignsMigrationService>()
            .As<IMigrationService>().InstancePerDependency();

        // The connection string is read once here, when the container is built; the same factory
        // instance then serves both interfaces below as a singleton.
        if (HostManager.CurrentProviderName == "MsSql")
        {
            var dbSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
            var contextFactory = new CampaignsDbContextFactory(o =>
                o.UseSqlServer(dbSetting.connectionString));
            builder.RegisterInstance(contextFactory)
                .As<IRuntimeDbContextFactory>()
                .SingleInstance();
            builder.RegisterInstance(contextFactory)
                .As<IGenericDbContextFactory<CampaignsDbContext>>()
                .SingleInstance();
        }
    }
}
