/*
 * Autofac module that wires up SQLite persistence for products. It always registers the SQLite
 * migration service. Only when the host's current provider is "Sqlite" does it also build a
 * ProductsDbContextFactory that uses the resolved SQLite connection string with internal id
 * generation, and register it as a singleton.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Data;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite
{
    public class ProductEntityFrameworkCoreSqliteModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Each resolve gets a new migration service, which then holds its own context until it
            // is disposed.
            builder.RegisterType<SqliteProductsMigrationService>()
                .As<IMigrationService>()
                .InstancePerDependency();

            if (HostManager.CurrentProviderName == "Sqlite")
            {
                var databaseSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
                // The raw setting is passed through the resolver together with the app info, and
                // the resolved connection string is captured by the options lambda below.
                var connectionString = SqliteConnectionStringResolver.Resolve(databaseSetting.connectionString, HostManager.AppInfo);
                
                var productsFactory = new ProductsDbContextFactory(
                    o => o.UseSqlite(connectionString).UseZalnoRenInternalIdGeneration());
                
                // Register factory as both interfaces
                builder.RegisterInstance(productsFactory).As<IRuntimeDbContextFactory>().SingleInstance();
                // This is the same factory object as the previous registration, so both interfaces
                // resolve to one shared instance.
                builder.RegisterInstance(productsFactory).As<IGenericDbContextFactory<ProductsDbContext>>().SingleInstance();
            }
        }
    }
}
