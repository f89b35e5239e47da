/*
 * Wires the bulk short message PostgreSQL data layer into an Autofac container. The migration
 * service is always registered. The context factory is built and registered only when the host's
 * current provider is "Npgsql", using the current database's connection string and a date-time
 * save interceptor.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.PostgreSql;

public class BulkShortMessageEntityFrameworkCorePostgreSqlModule : global::Autofac.Module
{
    protected override void Load(global::Autofac.ContainerBuilder builder)
    {
        builder.RegisterType<PostgreSqlBulkShortMessagesMigrationService>()
            .As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "Npgsql")
        {
            var dbOptions = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
            var factory = new BulkShortMessagesDbContextFactory(o => 
            {
                o.UseNpgsql(dbOptions.connectionString);
                o.AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance);
            });
            // One factory instance serves both interfaces, so either lookup yields the same object
            // and the same options delegate.
            builder.RegisterInstance(factory)
                .As<IRuntimeDbContextFactory>()
                .SingleInstance();
            builder.RegisterInstance(factory)
                .As<IGenericDbContextFactory<BulkShortMessagesDbContext>>()
                .SingleInstance();
        }
    }
}
