/*
 * Registers the cases data layer in an Autofac container. The SQL Server migration service is
 * registered on every load. The context factory is built and registered only when the host's
 * current provider is "MsSql".
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.SqlServer;

/// <summary>
/// Registers the SQL Server migration service always, and the cases context factory only when the
/// current provider is "MsSql".
/// </summary>
public class CaseEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqlServerCasesMigrationService>()
            .As<IMigrationService>()
            .InstancePerDependency();

        // For any other provider the method stops here: the migration service stays resolvable,
        // but this module registers no context factory.
        if (HostManager.CurrentProviderName != "MsSql")
            return;

        var setting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
        var factory = new CasesDbContextFactory(o => o.UseSqlServer(setting.connectionString));

        builder.RegisterInstance(factory)
            .As<IRuntimeDbContextFactory>()
            .SingleInstance();

        // The same factory object is registered under both interfaces, so resolving either one
        // returns that single shared instance.
        builder.RegisterInstance(factory)
            .As<IGenericDbContextFactory<CasesDbContext>>()
            .SingleInstance();
    }
}
