/*
 * Creates SQL Server identity contexts in two ways. The design-time path reads appsettings.json
 * and resolves a connection string. The runtime path applies an options delegate supplied by the
 * caller. Design-time tooling uses the parameterless constructor and calls
 * CreateDbContext(string[]). Runtime callers must use the delegate constructor before calling
 * CreateDbContext().
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using System;
using System.IO;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.SqlServer;
public class SqlServerIdentityDbContextFactory : ISqlServerIdentityDbContextFactory, IDesignTimeDbContextFactory<SqlServerIdentityDbContext> {
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;
    public SqlServerIdentityDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext) {
        _configureDbContext = configureDbContext;
    }

    public SqlServerIdentityDbContextFactory() { }
    /// <summary>
    /// The args are ignored; the connection comes only from environment, configuration or the
    /// built-in default.
    /// </summary>
    public SqlServerIdentityDbContext CreateDbContext(string[] args) {
        var configuration = BuildConfiguration();
        string connectionString = ResolveConnectionString(configuration);
        var optionsBuilder = new DbContextOptionsBuilder<SqlServerIdentityDbContext>();
        optionsBuilder.UseSqlServer(connectionString);

        return new SqlServerIdentityDbContext(optionsBuilder.Options);
    }
    public SqlServerIdentityDbContext CreateDbContext() {
        // The delegate is set only by the delegate constructor, so an instance built without it
        // throws here.
        if (_configureDbContext == null) {
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");
        }

        var optionsBuilder = new DbContextOptionsBuilder<SqlServerIdentityDbContext>();
        _configureDbContext(optionsBuilder);

        return new SqlServerIdentityDbContext(optionsBuilder.Options);
    }

    private static IConfigurationRoot BuildConfiguration() {
        return new ConfigurationBuilder()
            .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/"))
            .AddJsonFile("appsettings.json", optional: false)
            .Build();
    }

    /// <summary>
    /// Sources are tried in order: the ZALNOREN_CONNECTIONSTRING environment variable, then the
    /// "Default" connection string, then a local development default. A null, empty or whitespace
    /// value falls through to the next source.
    /// </summary>
    private static string ResolveConnectionString(IConfiguration configuration) {
        var envConnection = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");
        if (!string.IsNullOrWhiteSpace(envConnection)) {
            return envConnection;
        }

        var configConnection = configuration.GetConnectionString("Default");
        if (!string.IsNullOrWhiteSpace(configConnection)) {
            return configConnection;
        }
        return "Server=(localdb)\\MSSQLLocalDB;Database=MIRPOSLITE_DEV;Trusted_Connection=True;TrustServerCertificate=True";
    }
}
