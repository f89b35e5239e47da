/*
 * Builds SqlServerFileStoreDbContext instances in two ways. The parameterless CreateDbContext runs
 * a caller-supplied options delegate, so it needs the delegate constructor. The string[] overload,
 * called by EF Core design-time tooling, ignores both the delegate and args. It reads
 * appsettings.json from a sibling Desktop folder and picks a connection string: first an
 * environment variable, then the "Default" connection string, then a built-in LocalDB string.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.SqlServer;
using System;
using System.IO;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.SqlServer;

public class SqlServerFileStoreDbContextFactory : ISqlServerFileStoreDbContextFactory, IDesignTimeDbContextFactory<SqlServerFileStoreDbContext>
{
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public SqlServerFileStoreDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    /// <summary>
    /// Design-time tooling needs this parameterless constructor. A factory made this way can use
    /// only CreateDbContext(string[]), because the runtime overload throws without a delegate.
    /// </summary>
    public SqlServerFileStoreDbContextFactory() { }

    public SqlServerFileStoreDbContext CreateDbContext(string[] args)
    {
        var configuration = BuildConfiguration();
        var connectionString = ResolveConnectionString(configuration);

        var options = new DbContextOptionsBuilder<SqlServerFileStoreDbContext>()
            .UseSqlServer(connectionString)
            .Options;

        return new SqlServerFileStoreDbContext(options);
    }

    public SqlServerFileStoreDbContext CreateDbContext()
    {
        if (_configureDbContext == null)
        {
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");
        }

        var optionsBuilder = new DbContextOptionsBuilder<SqlServerFileStoreDbContext>();
        _configureDbContext(optionsBuilder);
        return new SqlServerFileStoreDbContext(optionsBuilder.Options);
    }

    private static IConfigurationRoot BuildConfiguration()
    {
        // The base path is resolved against the process working directory, so running from another
        // folder fails. The file is not optional, so a missing appsettings.json throws.
        return new ConfigurationBuilder()
            .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/"))
            .AddJsonFile("appsettings.json", optional: false)
            .Build();
    }

    private static string ResolveConnectionString(IConfiguration configuration)
    {
        // A non-blank environment variable takes precedence over configuration. Empty or
        // whitespace-only values count as absent and fall through to the next source.
        var envConn = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        if (!string.IsNullOrWhiteSpace(envConn))
        {
            return envConn;
        }

        var configConn = configuration.GetConnectionString("Default");
        if (!string.IsNullOrWhiteSpace(configConn))
        {
            return configConn;
        }

        return "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True";
    }
}
