/*
 * Wires the PostgreSQL case persistence into an Autofac container. The migration service is
 * registered on every load. The DbContext factory is registered only when the host's current
 * provider is Npgsql. That factory uses the current database's connection string, adds a date-time
 * save-changes interceptor, and is shared as one instance under two service types.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Module = Autofac.Module;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.PostgreSql;

public class CaseEntityFrameworkCorePostgreSqlModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder
            .RegisterType<PostgreSqlCasesMigrationService>()
            .As<IMigrationService>()
            .InstancePerDependency();

        // Any other provider stops here, so only the migration service ends up registered.
        if (HostManager.CurrentProviderName != "Npgsql")
            return;

        var setting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);

        var factory = new CasesDbContextFactory(o =>
        {
            o.UseNpgsql(
                setting.connectionString,
                _ => { }
            );

            o.AddInterceptors(
                PostgreSqlDateTimeSaveChangesInterceptor.Instance
            );
        });

        builder.RegisterInstance(factory)
            .As<IRuntimeDbContextFactory>()
            .SingleInstance();

        builder.RegisterInstance(factory)
            .As<IGenericDbContextFactory<CasesDbContext>>()
            .SingleInstance();
    }
}
