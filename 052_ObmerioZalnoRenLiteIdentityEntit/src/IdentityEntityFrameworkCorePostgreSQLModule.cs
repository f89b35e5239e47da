/*
 * Autofac module that wires the identity store to PostgreSQL. It always registers the PostgreSQL
 * migration service, and only when the host's current provider is "Npgsql" does it build a single
 * context factory from the current database's connection string and expose that one instance under
 * two factory interfaces.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Npgsql.EntityFrameworkCore.PostgreSQL;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.PostgreSql
{
    public class IdentityEntityFrameworkCorePostgreSqlModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Registered outside the provider check, so this migration service resolves even when
            // another provider is active, and each resolve gets a new instance.
            builder.RegisterType<PostgreSqlIdentityMigrationService>().As<IMigrationService>().InstancePerDependency();

            if (HostManager.CurrentProviderName == "Npgsql")
            {
                var dbSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
                var factory = new ZalnoRen.Lite.EntityFrameworkCore.IdentityDbContextFactory(
                    o => o.UseNpgsql(dbSetting.connectionString).AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance));
                // The same factory object is registered twice, so both interfaces share one
                // configuration and the interceptor.
                builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
                builder.RegisterInstance(factory).As<IGenericDbContextFactory<IdentityDbContext>>().SingleInstance();
            }
        }
    }
}
