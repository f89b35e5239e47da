/*
 * Creates PostgreSqlCasesDbContext instances along two paths. The design-time path, reached
 * through IDesignTimeDbContextFactory, finds a connection string in an environment variable, a
 * JSON settings file or a local default, and configures Npgsql itself. The runtime path instead
 * runs an options delegate supplied at construction, so it works only when the delegating
 * constructor was used.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.Json;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using System;
using System.IO;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.PostgreSql;

public class PostgreSqlCasesDbContextFactory :
    IPostgreSqlCasesDbContextFactory,
    IGenericDbContextFactory<PostgreSqlCasesDbContext>,
    IDesignTimeDbContextFactory<PostgreSqlCasesDbContext>
{
    /// <summary>
    /// Null when the parameterless constructor is used, in which case the runtime CreateDbContext
    /// throws.
    /// </summary>
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public PostgreSqlCasesDbContextFactory(
        Action<DbContextOptionsBuilder>? configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    /// <summary>
    /// Leaves the delegate unset, so an instance built this way supports only the design-time path.
    /// </summary>
    public PostgreSqlCasesDbContextFactory()
    {
    }

    // Design-time
    public PostgreSqlCasesDbContext CreateDbContext(string[] args)
    {
        // Configuration is built before the connection string is resolved, even when the
        // environment variable would win, so a missing appsettings.json fails here either way.
        var configuration = BuildConfiguration();

        var connectionString = ResolveConnectionString(configuration);

        var optionsBuilder =
            new DbContextOptionsBuilder<PostgreSqlCasesDbContext>();

        optionsBuilder.UseNpgsql(
            connectionString,
            _ => { });

        return new PostgreSqlCasesDbContext(optionsBuilder.Options);
    }

    public PostgreSqlCasesDbContext CreateDbContext()
    {
        // Nothing else is applied below, so the delegate alone decides provider, connection and
        // interceptors.
        if (_configureDbContext == null)
        {
            throw new InvalidOperationException(
                "A DbContext configuration delegate must be provided for runtime creation.");
        }

        var optionsBuilder =
            new DbContextOptionsBuilder<PostgreSqlCasesDbContext>();

        _configureDbContext(optionsBuilder);

        return new PostgreSqlCasesDbContext(optionsBuilder.Options);
    }

    private static IConfigurationRoot BuildConfiguration()
    {
        // The base path is a sibling folder relative to the process's current directory, so the
        // result depends on where the process is launched. appsettings.json is required, and Build
        // throws if it is absent.
        return new ConfigurationBuilder()
            .SetBasePath(Path.Combine(
                Directory.GetCurrentDirectory(),
                "../Obmerio.ZalnoRen.Desktop/"))
            .AddJsonFile(
                "appsettings.json",
                optional: false)
            .Build();
    }

    private static string ResolveConnectionString(
        IConfiguration configuration)
    {
        // Resolution order is the environment variable, then the "Default" connection string, then
        // a hard-coded localhost value. A value that is empty or only whitespace, such as "  ",
        // counts as missing and falls through.
        var env =
            Environment.GetEnvironmentVariable(
                "ZALNOREN_CONNECTIONSTRING");

        if (!string.IsNullOrWhiteSpace(env))
            return env;

        var connectionString =
            configuration.GetConnectionString("Default");

        if (!string.IsNullOrWhiteSpace(connectionString))
            return connectionString;

        // Last resort when neither source has a value: a local server on the standard PostgreSQL
        // port.
        return
            "Host=localhost;" +
            "Port=5432;" +
            "Database=mirposlite_dev;" +
            "Username=postgres;" +
            "Password=postgres";
    }
}
