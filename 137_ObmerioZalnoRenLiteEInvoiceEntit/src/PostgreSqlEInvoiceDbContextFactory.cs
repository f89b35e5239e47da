/*
 * Creates PostgreSqlEInvoiceDbContext instances by two paths. Design-time tools call
 * CreateDbContext(args), which ignores args, reads a required appsettings.json from a sibling
 * desktop project folder, resolves a connection string and adds the date-time save interceptor.
 * Runtime callers use the parameterless overload, which only applies the delegate passed to the
 * constructor.
 */
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.Extensions.Configuration;
using Npgsql;
using Obmerio.EntityFrameworkCore.Generic;
using System;
using System.IO;
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.PostgreSql;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.PostgreSql;

public class PostgreSqlEInvoiceDbContextFactory :
    IPostgreSqlEInvoiceDbContextFactory,
    IGenericDbContextFactory<PostgreSqlEInvoiceDbContext>,
    IDesignTimeDbContextFactory<PostgreSqlEInvoiceDbContext>
{
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;

    public PostgreSqlEInvoiceDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    /// <summary>
    /// Lets design-time tooling instantiate the factory, but the delegate stays null, so the
    /// runtime overload throws on such an instance.
    /// </summary>
    public PostgreSqlEInvoiceDbContextFactory()
    {
    }

    public PostgreSqlEInvoiceDbContext CreateDbContext(string[] args)
    {
        var configuration = BuildConfiguration();

        var connectionString = ResolveConnectionString(configuration);

        var optionsBuilder = new DbContextOptionsBuilder<PostgreSqlEInvoiceDbContext>()
            .UseNpgsql(connectionString)
            .AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance);

        return new PostgreSqlEInvoiceDbContext(optionsBuilder.Options);
    }

    public PostgreSqlEInvoiceDbContext CreateDbContext()
    {
        if (_configureDbContext == null)
            throw new InvalidOperationException("A DbContext configuration delegate must be provided for runtime creation.");

        var optionsBuilder = new DbContextOptionsBuilder<PostgreSqlEInvoiceDbContext>();
        _configureDbContext(optionsBuilder);

        return new PostgreSqlEInvoiceDbContext(optionsBuilder.Options);
    }

    /// <summary>
    /// The base path is relative to the working directory, so the result depends on where the
    /// process starts; a missing file throws because optional is false.
    /// </summary>
    private static IConfigurationRoot BuildConfiguration()
    {
        return new ConfigurationBuilder()
            .SetBasePath(
                Path.Combine(
                    Directory.GetCurrentDirectory(),
                    "../Obmerio.ZalnoRen.Desktop/"
                )
            )
            .AddJsonFile("appsettings.json", optional: false)
            .Build();
    }

    /// <summary>
    /// The lookup order is a non-blank environment variable, then the npgsql connection string,
    /// then postgresql, then a fixed local development string. A whitespace-only npgsql entry is
    /// not null, so ?? never tries postgresql and the fixed string is returned.
    /// </summary>
    private static string ResolveConnectionString(IConfiguration configuration)
    {
        var overriddenConnectionString = Environment.GetEnvironmentVariable("ZALNOREN_CONNECTIONSTRING");

        if (!string.IsNullOrWhiteSpace(overriddenConnectionString))
            return overriddenConnectionString;

        var configuredConnectionString =
            configuration.GetConnectionString("npgsql") ??
            configuration.GetConnectionString("postgresql");

        if (!string.IsNullOrWhiteSpace(configuredConnectionString))
            return configuredConnectionString;

        return
            "Host=localhost;Database=MIRPOSLITE_DEV;Username=postgres;Password=postgres";
    }
}
