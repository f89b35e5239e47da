/*
 * Registers the location module's PostgreSQL services with Autofac. The migration service is
 * registered on every load. A single context factory, built from the current database's connection
 * setting, is added only when the host's current provider is Npgsql.
 */
using Autofac;
using Obmerio.EntityFrameworkCore.Generic;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.Core.Data;
using Microsoft.EntityFrameworkCore;
namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.PostgreSql;

public class LocationEntityFrameworkCorePostgreSqlModule : Autofac.Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<PostgreSqlLocationsMigrationService>()
            .As<IMigrationService>()
            .InstancePerDependency();
        // For any other provider name, this method registers neither factory interface.
        if (HostManager.CurrentProviderName == "Npgsql")
        {

            var connString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
            var contextFactory = new LocationsDbContextFactory(
                configureDbContext: o =>
                {
                    o.UseNpgsql(connString.connectionString);
                    o.AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance);
                }
            );
            // The same factory instance backs both interfaces, so runtime and generic consumers
            // share it.
            builder.RegisterInstance(contextFactory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(contextFactory).As<IGenericDbContextFactory<LocationsDbContext>>().SingleInstance();
        }
    }
}
