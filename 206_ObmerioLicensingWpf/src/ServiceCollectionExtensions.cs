using DevExpress.Mvvm;
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Licensing.Wpf.ViewModels;
using Obmerio.Licensing.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using System;
using System.Collections.Generic;

namespace Obmerio.Licensing.Wpf;

/// <summary>
/// Extension methods for registering Obmerio.Licensing.Wpf services into an <see cref="IServiceCollection"/>.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers <see cref="LicenseViewModel"/>, <see cref="LicenseManagementViewModel"/>, and
    /// <see cref="NewLicenseRequestViewModel"/> as transients and installs DX view/ViewModel
    /// DataTemplates on first call.
    /// </summary>
    /// <param name="services">The service collection to add registrations to (non-null).</param>
    /// <returns>The same <paramref name="services"/> instance for fluent chaining.</returns>
    /// <exception cref="ArgumentNullException">Thrown when <paramref name="services"/> is null.</exception>
    public static IServiceCollection AddObmerioLicensingWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // Transient, so each resolve yields a fresh view model and no state carries over between
        // screens.
        services.AddTransient<LicenseViewModel>();
        services.AddTransient<LicenseManagementViewModel>();
        services.AddTransient<NewLicenseRequestViewModel>();

        EnsureTemplates();

        return services;
    }

    /// <summary>
    /// Static, so it is shared by every service collection in the process: templates are installed
    /// once even when several containers are built.
    /// </summary>
    private static bool templatesRegistered;

    private static void EnsureTemplates()
    {
        if (templatesRegistered)
            return;

        // Each pair maps a view model type to the view shown for it.
        List<Tuple<Type, Type>> map = new(3)
        {
            new Tuple<Type, Type>(typeof(LicenseViewModel), typeof(LicenseView)),
            new Tuple<Type, Type>(typeof(LicenseManagementViewModel), typeof(LicenseManagementView)),
            new Tuple<Type, Type>(typeof(NewLicenseRequestViewModel), typeof(NewLicenseRequestView))
        };

        // The flag takes the helper's result, so a false return leaves it unset and the next call
        // tries the registration again; calls after a success skip it.
        templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(map);
    }
}
