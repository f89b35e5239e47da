/*
 * Registers the PostgreSQL e-invoice migration service with Autofac. Only when the host's current
 * provider is Npgsql does it also register one context factory, whose delegate applies the current
 * database's connection string and the date-time save interceptor.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Npgsql;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using System;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.PostgreSql
{
    public class EInvoiceEntityFrameworkCorePostgreSqlModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<PostgreSqlEInvoiceMigrationService>()
              .As<IMigrationService>()
              .InstancePerDependency();


            if (HostManager.CurrentProviderName == "Npgsql")
            {
                var dbCfg = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
                Action<DbContextOptionsBuilder> optBuilder = gp =>
                {
                    gp.UseNpgsql(dbCfg.connectionString);
                    gp.AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance);
                };
                var factory = new EInvoiceDbContextFactory(optBuilder);
                // The same factory object backs both interfaces, so either lookup resolves to one
                // shared instance; under any other provider this module registers no factory.
                builder.RegisterInstance(factory)
                  .As<IRuntimeDbContextFactory>()
                  .SingleInstance();
                builder.RegisterInstance(factory)
                  .As<IGenericDbContextFactory<EInvoiceDbContext>>()
                  .SingleInstance();
            }
        }

    }
}
