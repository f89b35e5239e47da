/*
 * Registers the PostgreSQL file-store migration service with Autofac for every host. Only when the
 * host's current provider is "Npgsql" does it also build one FileStoreDbContextFactory, using that
 * database's connection string and a date-time save interceptor. That factory is then registered
 * as a singleton.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.PostgreSql {

    public class FileStoreEntityFrameworkCorePostgreSqlModule : Module {

        protected override void Load(ContainerBuilder builder) {
            // Each resolution gets a new service, so each caller holds its own context, set by
            // that service's InitAsync.
            builder.RegisterType<PostgreSqlFileStoreMigrationService>()
                .As<Obmerio.Core.Data.IMigrationService>()
                .InstancePerDependency();

            if (HostManager.CurrentProviderName == "Npgsql") {
                Obmerio.Core.Config.DatabaseSetting dbSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
                FileStoreDbContextFactory fileStoreDbContextFactory = new FileStoreDbContextFactory(o => {
                    o.UseNpgsql(dbSetting.connectionString);
                    o.AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance);
                });
                // The same instance is registered under both interfaces, so either lookup yields
                // one shared factory.
                builder.RegisterInstance(fileStoreDbContextFactory).As<IRuntimeDbContextFactory>().SingleInstance();
                builder.RegisterInstance(fileStoreDbContextFactory).As<IGenericDbContextFactory<FileStoreDbContext>>().SingleInstance();
            }
        }
    }
}
