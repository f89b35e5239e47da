/*
 * Builds PostgreSqlProductsDbContext instances in two ways. CreateDbContext(string[]) finds a
 * connection string from an environment variable or a JSON settings file and builds Npgsql options
 * itself. CreateDbContext() applies a delegate given to the constructor. The parameterless
 * constructor leaves that delegate null, so on such an instance only the string[] overload works.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Obmerio.EntityFrameworkCore.Generic;
using System;
using System.IO;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.PostgreSql;

public class PostgreSqlProductsDbContextFactory : IPostgreSqlProductsDbContextFactory
{
    /// <summary>
    /// Null when the parameterless constructor is used; CreateDbContext() checks it before building
    /// options.
    /// </summary>
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public PostgreSqlProductsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }


    public PostgreSqlProductsDbContextFactory()
    {
    }

    public PostgreSqlProductsDbContext CreateDbContext(string[] args)
    {
        // args is ignored; settings come only from the environment and the settings file.
        var configuration = BuildConfiguration();
        var connectionString = ResolveConnectionString(configuration);

        var optionsBuilder = new DbContextOptionsBuilder<PostgreSqlProductsDbContext>();
        optionsBuilder.UseNpgsql(connectionString);

        // No EF Core logging or runtime interceptors here; design-time only.
        return new PostgreSqlProductsDbContext(optionsBuilder.Options);
    }

    public PostgreSqlProductsDbContext CreateDbContext()
    {
        // Guards the runtime path so that no context is built without configured options.
        if (_configureDbContext == null)
        {
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");
        }

        var optionsBuilder = new DbContextOptionsBuilder<PostgreSqlProductsDbContext>();
        _configureDbContext(optionsBuilder);

        return new PostgreSqlProductsDbContext(optionsBuilder.Options);
    }

    private static IConfigurationRoot BuildConfiguration()
    {
        // The base path is a sibling directory taken relative to the current working directory.
        // Because the file is not optional, Build throws if appsettings.json is absent there.
        return new ConfigurationBuilder()
            .SetBasePath(Path.Combine(Directory.GetCurrentDirectory(), "../Obmerio.ZalnoRen.Desktop/"))
            .AddJsonFile("appsettings.json", optional: false)
            .Build();
    }

    private static string ResolveConnectionString(IConfiguration configuration)
    {
        // Order of precedence: this environment variable, then ConnectionStrings:Default, then the
        // local default. Whitespace-only values count as missing, so ZALNOREN_CONNECTIONSTRING set
        // to spaces falls through to the settings file.
        var envConnectionString = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");

        if (!string.IsNullOrWhiteSpace(envConnectionString))
        {
            return envConnectionString;
        }

        var connectionString = configuration.GetConnectionString("Default");
        if (!string.IsNullOrWhiteSpace(connectionString))
        {
            return connectionString;
        }
        // Last-resort local default, used only when neither source supplies a value.
        return "Host=localhost;Port=5432;Database=mirposlite_dev;Username=postgres;Password=postgres";
    }



}
