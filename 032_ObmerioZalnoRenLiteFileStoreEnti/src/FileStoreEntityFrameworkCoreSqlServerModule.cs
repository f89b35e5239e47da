using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.SqlServer
{

    /// <summary>
    /// A service registration module for Obmerio SQL Server DbContexts and migration services.
    /// </summary>
    public class FileStoreEntityFrameworkCoreSqlServerModule : Autofac.Module
    {
        /// <summary>
        /// Runs at container build time, so the provider check below sees whatever HostManager
        /// holds at that moment; choosing a provider later does not register the factory.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            // Register the SqlSever migration service associated with the attached DbContext.
            builder.RegisterType<SqlServerFileStoreMigrationService>()
                   .As<IMigrationService>()
                   .InstancePerDependency();

            // Configure and register SQL Server DbContextFactory instances based on the current provider.
            if (HostManager.CurrentProviderName == "MsSql")
            {
                var databaseSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);

                // The connection string is captured once here; a changed database setting needs a
                // rebuilt container to take effect.
                var runtimeFactory = new FileStoreDbContextFactory(o =>
                {
                    o.UseSqlServer(databaseSetting.connectionString);
                });

                // The same instance is registered under both interfaces, so each resolves to one
                // shared factory for the container's lifetime.
                builder.RegisterInstance(runtimeFactory)
                    .As<IRuntimeDbContextFactory>()
                    .SingleInstance();

                builder.RegisterInstance(runtimeFactory)
                    .As<IGenericDbContextFactory<FileStoreDbContext>>()
                    .SingleInstance();
            }
        }
    }
}
