/*
 * Registers PostgreSQL database services in an Autofac container, but only when the host's current
 * provider is Npgsql. One context factory is built from the current database's connection string,
 * with a save-changes interceptor, then registered under two factory interfaces along with a SQL
 * scripts service.
 */
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Autofac;
using Microsoft.EntityFrameworkCore;
using Npgsql.EntityFrameworkCore.PostgreSQL;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.PostgreSql
{
    public class EntityFrameworkCorePostgreSqlModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Any other provider name leaves the builder untouched; the string comparison is exact
            // and case-sensitive.
            if (HostManager.CurrentProviderName != "Npgsql")
                return;

            var db = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);

            var factory = new ZalnoRenGenericDbContextFactory(
                o => o.UseNpgsql(db.connectionString)
                      .AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance));

            builder.RegisterInstance<ZalnoRenGenericDbContextFactory>(factory)
                   .As<IGenericDbContextFactory>()
                   .SingleInstance();
            
            // The same factory object is registered again, so both interfaces resolve to one
            // shared instance.
            builder.RegisterInstance<ZalnoRenGenericDbContextFactory>(factory)
                   .As<IGenericDbContextFactory<GenericDbContext>>()
                   .SingleInstance();

            builder.RegisterInstance(new PostgreSqlScripts())
                   .As<ISqlScriptsService>()
                   .SingleInstance();
        }
    }
}
