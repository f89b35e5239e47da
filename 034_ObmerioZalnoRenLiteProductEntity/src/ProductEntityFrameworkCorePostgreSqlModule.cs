/*
 * Registers the product migration service for every provider. Only when the host's current
 * provider is Npgsql does it also register a single ProductsDbContextFactory. That factory is
 * built once at module load from the current database's connection string and adds a DateTime
 * save-changes interceptor.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.PostgreSql;

/// <summary>
/// Autofac DI module for the product Entity Framework Core layer with PostgreSQL.
/// Registers services and database contexts specific to PostgreSQL configuration.
/// </summary>
public class ProductEntityFrameworkCorePostgreSqlModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {

        // Each resolve returns a new instance, so every caller initializes and disposes its own
        // context.
        builder.RegisterType<PostgreSqlProductsMigrationService>()
                .As<IMigrationService>()
                .InstancePerDependency();

        // The provider is checked once when the module loads. Other providers get no product
        // context factory from this module.
        if (HostManager.CurrentProviderName == "Npgsql")
        {
            var db = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
            var ProductDbContextFactory = new ProductsDbContextFactory(o =>
            {
                o.UseNpgsql(db.connectionString);
                o.AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance);
            });
            // The same instance is registered under both interfaces, so runtime and generic
            // consumers share one factory and its options delegate.
            builder.RegisterInstance(ProductDbContextFactory)
                .As<IRuntimeDbContextFactory>()
                .SingleInstance();

            builder.RegisterInstance(ProductDbContextFactory)
            .As<IGenericDbContextFactory<ProductsDbContext>>()
            .SingleInstance();
        }
    }
}
