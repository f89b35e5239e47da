using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Sqlite;

/// <summary>
/// Registers the SQLite migration service always, and the cases context factory only when the
/// current provider is "Sqlite".
/// </summary>
public class CaseEntityFrameworkCoreSqliteModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqliteCasesMigrationService>()
            .As<IMigrationService>()
            .InstancePerDependency();

        if (HostManager.CurrentProviderName != "Sqlite")
            return;

        var setting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
        var connectionString = SqliteConnectionStringResolver.Resolve(setting.connectionString, HostManager.AppInfo);
        var factory = new CasesDbContextFactory(o => o.UseSqlite(connectionString).UseZalnoRenInternalIdGeneration());

        builder.RegisterInstance(factory)
            .As<IRuntimeDbContextFactory>()
            .SingleInstance();

        builder.RegisterInstance(factory)
            .As<IGenericDbContextFactory<CasesDbContext>>()
            .SingleInstance();
    }
}
