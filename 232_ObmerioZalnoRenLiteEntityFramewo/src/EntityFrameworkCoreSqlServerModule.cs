/*
 * Autofac module that, only when the host's current provider name is "MsSql", builds one generic
 * DbContext factory for SQL Server from the current database's connection string. It registers
 * that factory, SQL Server scripts and a backup service in the container.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

using Obmerio.EntityFrameworkCore.Generic;
namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.SqlServer
{
    public class EntityFrameworkCoreSqlServerModule : Autofac.Module
    {
        protected override void Load(Autofac.ContainerBuilder builder)
        {
            // Any other provider name returns before anything is registered.
            if (HostManager.CurrentProviderName != "MsSql")
            {
                return;
            }

            var db = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);

            
            var dbFactory = new ZalnoRenGenericDbContextFactory(options =>
            {
                options.UseSqlServer(db.connectionString);
            });


            builder.RegisterInstance(dbFactory)
            .As<IGenericDbContextFactory>()
            .SingleInstance();

            // The same factory instance backs both interfaces, so both resolve to one shared
            // object.
            builder.RegisterInstance(dbFactory)
            .As<IGenericDbContextFactory<GenericDbContext>>()
            .SingleInstance();

            builder.RegisterInstance(new SqlServerScripts())
            .As<ISqlScriptsService>()
            .SingleInstance();

            // Unlike the singletons above, each resolution creates a new backup service.
            builder.RegisterType<Services.BackupDataService>().As<IBackupService>().InstancePerDependency();
        }
    }
}
