using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.SqlServer;

/// <summary>
/// Registers the SQL Server migration service and, when MsSql is the current provider, the runtime
/// NotesDbContext factory.
/// </summary>
public class NoteEntityFrameworkCoreSqlServerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SqlServerNotesMigrationService>().As<IMigrationService>().InstancePerDependency();

        if (HostManager.CurrentProviderName == "MsSql")
        {
            var connectionString = HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString;
            var factory = new NotesDbContextFactory(o => o.UseSqlServer(connectionString));
            builder.RegisterInstance(factory).As<IRuntimeDbContextFactory>().SingleInstance();
            builder.RegisterInstance(factory).As<IGenericDbContextFactory<NotesDbContext>>().SingleInstance();
        }
    }
}

public class SqlServerNotesDbContext(DbContextOptions<SqlServerNotesDbContext> options) : NotesDbContext(options);

/// <summary>
/// Design-time factory for the EF Core tools; the connection comes from ZALNOREN_CONNECTIONSTRING.
/// </summary>
public class SqlServerNotesDbContextFactory : IDesignTimeDbContextFactory<SqlServerNotesDbContext>
{
    public SqlServerNotesDbContext CreateDbContext(string[] args) => new(new DbContextOptionsBuilder<SqlServerNotesDbContext>()
        .UseSqlServer(Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING") is { Length: > 0 } cs ? cs : "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True").Options);
}

public class SqlServerNotesMigrationService : DbContextMigrationService
{
    public override string ProviderName => "MsSql";

    protected override DbContext CreateContext(string connectionString) => new SqlServerNotesDbContext(
        new DbContextOptionsBuilder<SqlServerNotesDbContext>().UseSqlServer(connectionString).Options);
}
