using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Obmerio.Updater;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Returns the same collection so calls can be chained.
    /// </summary>
    public static IServiceCollection AddObmerioUpdater(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // tryAdd so a custom IAppVersionProvider registered earlier wins.
        services.TryAddSingleton<IAppVersionProvider, AssemblyAppVersionProvider>();

        // TryAdd keeps any IUpdateService the host registered earlier; a second call to this
        // method adds no duplicate.
        services.TryAddSingleton<IUpdateService, UpdateService>();

        // Typed client for the manifest locator.
        services.AddHttpClient<IUpdateManifestClient, UpdateManifestClient>();

        // Typed client for downloads.
        services.AddHttpClient<UpdateInstallOrchestrator>();

        return services;
    }
}
