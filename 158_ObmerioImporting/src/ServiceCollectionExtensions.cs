/*
 * Registers CSV entity importing in a DI container, keeping the given entity set in a static
 * property. The DbContext registry is built from all EntityDbContextRegistration singletons that
 * AddEntityDbContextMapping adds. The upserter factory and the logging runner are then resolved
 * from that registry and the shared translation source.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Core.Common;
using Obmerio.Importing.Entities;
using Obmerio.Importing.Execution;
using Obmerio.Importing.Runners;

namespace Obmerio.Importing;

public static class ServiceCollectionExtensions
{

    /// <summary>
    /// Null until AddCsvEntityImporting runs, and each later call replaces the earlier set.
    /// </summary>
    public static IReadOnlyList<(string EntityName, string EntityAssemblyName, string BaseEntityType, IReadOnlyList<string> TargetKeys)>? entitySet { get; set;}

    public static IServiceCollection AddCsvEntityImporting(
        this IServiceCollection services,  IReadOnlyList<(string EntityName, string EntityAssemblyName, string BaseEntityType, IReadOnlyList<string> TargetKeys)> entitySet)
    {
        ArgumentNullException.ThrowIfNull(services);

        ServiceCollectionExtensions.entitySet = entitySet ?? throw new ArgumentNullException(nameof(entitySet));

        services.AddSingleton<IEntityTypeRegistry, EntityTypeRegistry>();

        // Reads every registration only when the registry is first resolved, so mappings added
        // after this call still count.
        services.AddSingleton<IEntityDbContextRegistry>(sp =>new EntityDbContextRegistry(sp.GetServices<EntityDbContextRegistration>(), sp.GetRequiredService<ITranslationSource>()));

        services.AddSingleton(sp => new EfCoreEntityUpserterFactory(sp.GetRequiredService<IEntityDbContextRegistry>(), sp.GetRequiredService<ITranslationSource>()));

        services.AddTransient<CsvImportRunner>();
        // Each resolution wraps a fresh transient CsvImportRunner.
        services.AddTransient(sp => new CsvImportRunnerWithLogging(sp.GetRequiredService<CsvImportRunner>(), sp.GetRequiredService<IAppInfo>(), sp.GetRequiredService<ITranslationSource>()));

        return services;
    }

    /// <summary>
    /// Maps one CLR entity type to the factory of the DbContext that owns that entity set.
    /// </summary>
    public static IServiceCollection AddEntityDbContextMapping<TEntity>(
        this IServiceCollection services,
        Func<DbContext> factory)
        where TEntity : class
    {
        // Each call adds another registration, and nothing here rejects a repeated entity type.
        services.AddSingleton(
            new EntityDbContextRegistration(typeof(TEntity), factory));

        return services;
    }
}
