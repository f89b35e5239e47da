/*
 * Wires the PostgreSQL notes data layer into Autofac. The migration service is registered whatever
 * the current provider is. The runtime context factory is registered only when HostManager reports
 * Npgsql, and it is built once at container load from the current database's connection string.
 * PostgreSqlNotesDbContext gives the migrations a provider-specific context type. The design-time
 * factory builds it for the EF Core tools, and the migration service builds it from a connection
 * string it is given.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.PostgreSql;

/// <summary>
/// Registers the PostgreSQL migration service and, when Npgsql is the current provider, the
/// runtime NotesDbContext factory.
/// </summary>
public class NoteEntityFrameworkCorePostgreSqlModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<PostgreSqlNotesMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "Npgsql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            var factory = new NotesDbContextFactory(o => o.UseNpgsql(connectionString).AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance));
            // The same factory instance serves as the runtime factory and as the typed
            // NotesDbContext factory.
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<NotesDbContext>>().SingleInstance();
        }
    }
}

public class PostgreSqlNotesDbContext(DbContextOptions<PostgreSqlNotesDbContext> options) : NotesDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class PostgreSqlNotesDbContextFactory : IDesignTimeDbContextFactory<PostgreSqlNotesDbContext>
{
    /// <summary>
    /// An unset or empty ZALNOREN_CONNECTIONSTRING falls back to a fixed local connection string.
    /// </summary>
    public PostgreSqlNotesDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<PostgreSqlNotesDbContext>()
        .UseNpgsql(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres").Options);
}

public class PostgreSqlNotesMigrationService : DbContextMigrationService
{
    /// <summary>
    /// This is the name the module compares with HostManager.CurrentProviderName.
    /// </summary>
    public override string ProviderName => "Npgsql";

    protected override DbContext CreateContext(string connectionString) => new PostgreSqlNotesDbContext(
        new DbContextOptionsBuilder<PostgreSqlNotesDbContext>().UseNpgsql(connectionString).Options);
}
