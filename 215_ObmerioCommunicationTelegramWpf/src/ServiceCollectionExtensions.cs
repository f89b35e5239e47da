using System.Collections.Generic;
using Obmerio.Communication.Telegram.Wpf.ViewModels;
using Obmerio.Communication.Telegram.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Wpf.Abstractions.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.Communication.Telegram.Wpf;

/// <summary>
/// Dependency-injection helpers for the Telegram WPF UI layer.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Process-wide flag, so data templates are added at most once even when the method runs for
    /// several service collections.
    /// </summary>
    private static bool templatesRegistered;

    /// <summary>
    /// Registers Telegram settings dependencies and ViewModel-to-view template bindings.
    /// Registers <see cref="TelegramApiSettingsViewModel"/> and also the concrete sender ViewModels so that
    /// <c>IModalViewService.ShowModalAsync&lt;TViewModel&gt;</c> can resolve them from DI.
    /// </summary>
    /// <param name="services">The service collection to update.</param>
    /// <returns>The supplied <paramref name="services"/> instance for chaining.</returns>
    public static IServiceCollection AddObmerioCommunicationTelegramWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);
        services.AddTransient<TelegramApiSettingsViewModel>();
        services.AddTransient<TelegramBotApiSenderViewModel>();
        services.AddTransient<TelegramClientApiSenderViewModel>();

        // Only template registration is guarded; the transient ViewModel registrations are
        // repeated on every call.
        if (!templatesRegistered)
        {
            List<Tuple<Type, Type>> templateMappings =
            [
                new(typeof(TelegramApiSettingsViewModel), typeof(TelegramApiSettingsView)),
                new(typeof(TelegramBotApiSenderViewModel), typeof(TelegramBotApiSenderView)),
                new(typeof(TelegramClientApiSenderViewModel), typeof(TelegramClientApiSenderView)),
            ];
            // The flag takes the helper's result, so if registration returns false the next call
            // tries again.
            templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(templateMappings);
        }

        return services;
    }
}
