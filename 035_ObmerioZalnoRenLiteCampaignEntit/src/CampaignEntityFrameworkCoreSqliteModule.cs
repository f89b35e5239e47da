/*
 * Wires the campaign data layer into an Autofac container. The SQLite migration service is always
 * registered. The context factory is built and registered only when the host's current provider is
 * "Sqlite", using that database's connection string resolved against the app info. One factory
 * instance backs both factory interfaces, so either one resolves to the same object.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.Sqlite
{
    public class CampaignEntityFrameworkCoreSqliteModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // InstancePerDependency gives each resolution its own migration service, and so its
            // own context.
            builder.RegisterType<SqliteCampaignsMigrationService>().As<IMigrationService>().InstancePerDependency();
            if (HostManager.CurrentProviderName == "Sqlite")
            {
                var dbSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
                var connectionString = SqliteConnectionStringResolver.Resolve(dbSetting.connectionString, HostManager.AppInfo);
                var factory = new CampaignsDbContextFactory(o =>
                    Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.SqliteInternalIdValueGeneration.UseZalnoRenInternalIdGeneration(o.UseSqlite(connectionString)));
                builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
                builder.RegisterInstance(factory).As<IGenericDbContextFactory<CampaignsDbContext>>().SingleInstance();
            }
        }
    }
}
