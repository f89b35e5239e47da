/*
 * Registers the SQL Server migration service with Autofac on every load. Only when the host's
 * current provider name is "MsSql" does it also build one context factory from the current
 * database's connection string and register that factory as a singleton.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.SqlServer
{
    public class BulkShortMessageEntityFrameworkCoreSqlServerModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder
                .RegisterType<SqlServerBulkShortMessagesMigrationService>()
                .As<IMigrationService>()
                .InstancePerDependency();

            // For any other provider name, the migration service is the only registration made
            // here.
            if (HostManager.CurrentProviderName == "MsSql")
            {
                // resolve database settings for current database name
                var db = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);

                var contextFactory = new BulkShortMessagesDbContextFactory(o => o.UseSqlServer(db.connectionString));

                // The same instance backs both interfaces, so resolving either one returns one
                // shared factory.
                builder
                    .RegisterInstance(contextFactory)
                    .As<IRuntimeDbContextFactory>()
                    .SingleInstance();

                builder
                    .RegisterInstance(contextFactory)
                    .As<IGenericDbContextFactory<BulkShortMessagesDbContext>>()
                    .SingleInstance();
            }
        }
    }
}
