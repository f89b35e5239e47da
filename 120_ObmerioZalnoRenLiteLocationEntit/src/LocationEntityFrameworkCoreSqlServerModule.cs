/*
 * Registers location data-access services with Autofac: the SQL Server migration service always,
 * and, only when the host's current provider is "MsSql", one LocationsDbContextFactory bound to
 * the current database's connection string, exposed as a singleton under two factory interfaces.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Config;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.SqlServer;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.SqlServer;

public class LocationEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqlServerLocationsMigrationService>().As<IMigrationService>().InstancePerDependency();

        // Returning here skips the factory registrations, so other providers get only the
        // migration service registered above.
        if (Obmerio.Core.Common.HostManager.CurrentProviderName != "MsSql")
        {
            return;
        }

        var databaseSetting = Obmerio.Core.Common.HostManager.GetDatabaseSetting(Obmerio.Core.Common.HostManager.CurrentDatabaseName);
        var factory = new LocationsDbContextFactory(options =>
        {
            options.UseSqlServer(databaseSetting.connectionString);
        });

        builder.RegisterInstance(factory)
            .As<IRuntimeDbContextFactory>()
            .SingleInstance();

        // Register for the context-specific interface
        builder.RegisterInstance(factory)
            .As<IGenericDbContextFactory<LocationsDbContext>>()
            .SingleInstance();
    }
}
