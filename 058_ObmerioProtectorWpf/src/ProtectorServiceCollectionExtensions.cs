using Microsoft.Extensions.DependencyInjection;
using Obmerio.Protector.Interfaces;
using Obmerio.Protector.Models.Utils;

namespace Obmerio.Protector.Wpf;

/// <summary>
/// Container integration helpers for the WPF license manager.
/// </summary>
public static class ProtectorServiceCollectionExtensions
{
    /// <summary>
    /// Registers <see cref="ILicenseAccessor"/> and configures the static <see cref="LicenseManager"/>.
    /// Call this in <c>App.OnStartup</c> or a Host builder before using license-dependent UI.
    /// </summary>
    /// <param name="services">Service collection.</param>
    /// <param name="configure">Optional additional configuration of WPF options.</param>
    /// <returns>The same service collection for chaining.</returns>
    public static IServiceCollection AddObmerioProtector(
        this IServiceCollection services,
        Action<ProtectorWpfOptions>? configure = null)
    {
        var options = new ProtectorWpfOptions();
        configure?.Invoke(options);

        services.AddSingleton(options);
        services.AddSingleton<ILicenseAccessor, LicenseAccessor>();

        // A caller-supplied options object is modified in place: a null HardwareIdentifier is
        // filled with the Windows-backed default.
        var managerOptions = options.LicenseManagerOptions ?? new LicenseManagerOptions();
        if (managerOptions.HardwareIdentifier is null)
        {
            managerOptions.HardwareIdentifier = new DefaultHardwareIdentifier();
        }

        // LicenseManager is static, so this sets process-wide state at registration time, before
        // the service provider is built.
        LicenseManager.Configure(managerOptions);

        return services;
    }
}
