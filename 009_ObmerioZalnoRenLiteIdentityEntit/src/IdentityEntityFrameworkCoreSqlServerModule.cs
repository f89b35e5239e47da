/*
 * Registers the SQL Server identity migration service with Autofac. Only when the host's current
 * provider name is "MsSql" does it also build one identity context factory from the current
 * database's connection string.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Data;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.SqlServer;
public class IdentityEntityFrameworkCoreSqlServerModule : Autofac.Module {
    protected override void Load(ContainerBuilder builder) {
        builder.RegisterType<SqlServerIdentityMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "MsSql")
        {
            var db = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);

            var factory = new IdentityDbContextFactory(o =>
            {
                o.UseSqlServer(db.connectionString);
            });
            // The same factory instance is registered under both interfaces, so either resolves to
            // one shared singleton.
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<IdentityDbContext>>().SingleInstance();

        }
    }
}
