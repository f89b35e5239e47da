/*
 * Reads the provider and connection string from HostManager once, while the container is being
 * built, so a later provider change does not reach these registrations.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.PostgreSql;

/// <summary>
/// Registers the PostgreSQL translations migration service always, and the translations context
/// factory when Npgsql is the current provider.
/// </summary>
public class TranslationEntityFrameworkCorePostgreSqlModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Registered per dependency, so each resolve gets an uninitialised service that needs its
        // own InitAsync.
        builder.RegisterType<PostgreSqlTranslationsMigrationService>()
            .As<IMigrationService>()
            .InstancePerDependency();

        if (HostManager.CurrentProviderName == "Npgsql")
        {
            var dbSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
            var factory = new TranslationsDbContextFactory(o =>
            {
                o.UseNpgsql(dbSetting.connectionString);
                // Every context from this factory also gets the PostgreSQL DateTime save
                // interceptor.
                o.AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance);
            });

            // One factory instance is registered under both services, so either resolve yields the
            // same object.
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<TranslationsDbContext>>().SingleInstance();
        }
    }
}
