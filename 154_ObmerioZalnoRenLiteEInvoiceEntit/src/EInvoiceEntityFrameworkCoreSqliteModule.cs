/*
 * Wires the EInvoice SQLite pieces into Autofac. The migration service is always registered, and
 * each resolve gets a new instance. The context factory is registered only when the host's current
 * provider is "Sqlite". That factory is built once from the current database's resolved connection
 * string, with internal id generation enabled.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.Sqlite;

public class EInvoiceEntityFrameworkCoreSqliteModule : Autofac.Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqliteEInvoiceMigrationService>().As<IMigrationService>().InstancePerDependency();
        if (HostManager.CurrentProviderName == "Sqlite")
        {
            var settings = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
            var connStr = SqliteConnectionStringResolver.Resolve(settings.connectionString, HostManager.AppInfo);
            var factory = new EInvoiceDbContextFactory(o => o.UseSqlite(connStr).UseZalnoRenInternalIdGeneration());

            // The same factory object serves both interfaces as a singleton, so runtime and
            // generic consumers share one configuration.
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<EInvoiceDbContext>>().SingleInstance();
        }
    }
}
