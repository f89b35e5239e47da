/*
 * Wires the notes SQLite data layer into an Autofac container: the migration service is registered
 * in every case, while the runtime context factory is built only when the host's current provider
 * is Sqlite. The factory's options delegate captures a connection string resolved once, at load
 * time, from the current database setting.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;


namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Sqlite;

public class NoteEntityFrameworkCoreSqliteModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Register migration service
        builder.RegisterType<SqliteNotesMigrationService>()
               .As<IMigrationService>()
               .InstancePerDependency();


        // Register factory
        switch (HostManager.CurrentProviderName)
        {
            case "Sqlite":
                DatabaseSetting setting = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName);
                string connString = SqliteConnectionStringResolver.Resolve(setting.connectionString, HostManager.AppInfo);

                var factory = new NotesDbContextFactory(o => 
                {
                    // The runtime options add UseZalnoRenInternalIdGeneration, which the migration
                    // service's own options do not.
                    o.UseSqlite(connString).UseZalnoRenInternalIdGeneration();
                });

                // The same factory object is registered under both interfaces, so resolving either
                // one yields that single instance for the container's lifetime.
                builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
                builder.RegisterInstance(factory).As<IGenericDbContextFactory<NotesDbContext>>().SingleInstance();
                break;
            // Any other provider gets no factory registration here.
            default:
                break;
        }
    }
}
