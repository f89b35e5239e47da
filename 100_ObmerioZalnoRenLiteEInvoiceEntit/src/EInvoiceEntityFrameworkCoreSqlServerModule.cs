/*
 * Registers the SQL Server migration service with Autofac on every load. Only when the host's
 * current provider is "MsSql" does it build one EInvoiceDbContextFactory from the current
 * database's connection string.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.SqlServer;

public class EInvoiceEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqlServerEInvoiceMigrationService>()
            .As<IMigrationService>()
            .InstancePerDependency();

        if (HostManager.CurrentProviderName == "MsSql")
        {
            DatabaseSetting databaseSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
            EInvoiceDbContextFactory factory = new(o => o.UseSqlServer(databaseSetting.connectionString, null));
            // The same factory object backs both interfaces, so resolving either one returns this
            // single shared instance.
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<EInvoiceDbContext>>().SingleInstance();
        }
    }
}
