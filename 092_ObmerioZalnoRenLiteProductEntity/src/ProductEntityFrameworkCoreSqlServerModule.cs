/*
 * Registers the SQL Server migration service in every case. Only when the host's current provider
 * is "MsSql" does it also build one products context factory from the current database's
 * connection string. That single instance is then exposed as a singleton under two factory
 * interfaces.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.SqlServer;

public class ProductEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // A new instance is created on each resolve, so no two consumers share one migration
        // service's context.
        builder.RegisterType<SqlServerProductsMigrationService>()
            .As<IMigrationService>()
            .InstancePerDependency();

        /* Configure the appropriate database provider */
        if (HostManager.CurrentProviderName == "MsSql")
        {
            var databaseSettings = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);

            ProductsDbContextFactory? factory = new(o =>
                    o.UseSqlServer(databaseSettings.connectionString));

            builder.RegisterInstance(factory)
                .As<IRuntimeDbContextFactory>()
                .SingleInstance();

            builder.RegisterInstance(factory)
                .As<IGenericDbContextFactory<ProductsDbContext>>()
                .SingleInstance();
        }
    }
}
