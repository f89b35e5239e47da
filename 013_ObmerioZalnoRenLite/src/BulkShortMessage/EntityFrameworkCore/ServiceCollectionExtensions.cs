using Microsoft.Extensions.DependencyInjection;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.DataServices;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore;

/// <summary>
/// Provides extension methods for registering Bulk Short Message EF Core dependency injection services.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers the Bulk Short Message EF Core data services with the specified service collection.
    /// </summary>
    /// <param name="services">The <see cref="IServiceCollection"/> to register services against. Cannot be null.</param>
    /// <returns>The same <see cref="IServiceCollection"/> instance, enabling method chaining.</returns>
    public static IServiceCollection AddObmerioZalnoRenLiteBulkShortMessageEntityFrameworkCore(
        this IServiceCollection services
    )
    {
        // Transient, so each resolution builds a new instance and runs its constructor, which
        // looks up its dependencies from HostManager rather than taking them through injection.
        services.AddTransient<IBulkShortMessageDataService, BulkShortMessageDataService>();

        // Returning the same collection lets hosts chain further registrations.
        return services;
    }
}
