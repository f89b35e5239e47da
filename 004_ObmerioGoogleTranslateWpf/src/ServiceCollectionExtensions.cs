using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Obmerio.Google.Translate.Wpf.ViewModels;
using Obmerio.Google.Translate.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Google.Translate.Wpf;

/// <summary>
/// Provides extension methods for <see cref="IServiceCollection"/> so
/// that downstream apps can wire up the Obmerio Google translate WPF
/// view models and data templates with a single, idiomatic
/// <c>services.AddObmerioGoogleTranslateWpf()</c> call.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Not synchronized; concurrent first calls may both register templates.
    /// </summary>
    private static bool templatesRegistered;

    /// <summary>
    /// Registers the Obmerio Google translate WPF services and
    /// ViewModel&rarr;View data-template mappings into
    /// <paramref name="services"/>.
    /// </summary>
    public static IServiceCollection AddObmerioGoogleTranslateWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // TryAdd keeps any TranslateViewModel registration the app made earlier, so repeated calls
        // never add duplicates.
        services.TryAddTransient<TranslateViewModel>();

        // Process-wide guard: the data templates are added once per process, not per service
        // collection, so a second call on another collection only adds the view model. If
        // registration returns false, the flag stays unset and the next call retries.
        if (!templatesRegistered)
        {
            templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(
            [
                new Tuple<Type, Type>(typeof(TranslateViewModel), typeof(TranslateView)),
            ]);
        }

        return services;
    }
}
