/*
 * Registers the translation migration service in Autofac. Only when the host's current provider
 * name equals "Sqlite" exactly does it also register a shared runtime factory for the translations
 * context. The connection string is resolved once while the container is built, so later changes
 * to the settings do not reach this factory.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.Sqlite;
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using static Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.SqliteInternalIdValueGeneration;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Sqlite
{
    public class TranslationEntityFrameworkCoreSqliteModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Each resolve yields a new, uninitialized service that needs its own InitAsync call.
            builder.RegisterType<SqliteTranslationsMigrationService>()
                .As<IMigrationService>()
                .InstancePerDependency();

            // Register Sqlite DbContextFactory if the current provider matches
            if (HostManager.CurrentProviderName == "Sqlite")
            {
                var dbSetting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
                var connectionString = SqliteConnectionStringResolver.Resolve(
                    dbSetting.connectionString,
                    HostManager.AppInfo);

                // Runtime contexts get the internal-id generation extension, which the migration
                // service's context does not add.
                var dbContextFactory = new TranslationsDbContextFactory(o => o.UseSqlite(connectionString).UseZalnoRenInternalIdGeneration());

                // One factory instance backs both interfaces.
                builder.RegisterInstance(dbContextFactory)
                    .As<IRuntimeDbContextFactory>()
                    .SingleInstance();

                builder.RegisterInstance(dbContextFactory)
                    .As<IGenericDbContextFactory<TranslationsDbContext>>()
                    .SingleInstance();
            }
        }
    }
}
