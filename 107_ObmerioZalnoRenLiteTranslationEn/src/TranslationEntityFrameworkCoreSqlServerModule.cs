/*
 * Registers the translations data services with Autofac. The migration service is always
 * registered, with a new instance on each resolve. When the host's current provider is MsSql, a
 * single TranslationsDbContextFactory configured with the current database's connection string is
 * registered as a singleton under two interfaces.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.SqlServer;

public class TranslationEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqlServerTranslationsMigrationService>()
            .As<IMigrationService>()
            .InstancePerDependency();

        // The provider and connection string are read while the container is built, so later
        // changes to them do not reach these registrations.
        if (HostManager.CurrentProviderName == "MsSql")
        {
            var db = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);

            var factory = new TranslationsDbContextFactory(
                o => o.UseSqlServer(db.connectionString));

            builder.RegisterInstance(factory)
                .As<IRuntimeDbContextFactory>()
                .SingleInstance();

            builder.RegisterInstance(factory)
                .As<IGenericDbContextFactory<TranslationsDbContext>>()
                .SingleInstance();
        }
    }
}
