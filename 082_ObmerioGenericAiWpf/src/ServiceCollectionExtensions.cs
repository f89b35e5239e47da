/*
 * Registers the AI chat settings and view model as transient services, and pairs the view model
 * with its view through a helper until that helper reports success.
 */
using Microsoft.Extensions.DependencyInjection;

using Obmerio.Generic.Ai.Wpf.Settings;
using Obmerio.Generic.Ai.Wpf.Views;
using Obmerio.Generic.Ai.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Generic.Ai.Wpf;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Static, so it is shared by every call and every service collection in the process.
    /// </summary>
    private static bool templatesRegistered;

    /// <summary>
    ///     Registers the AI chat UI services and DataTemplates.
    /// </summary>
    public static IServiceCollection AddObmerioGenericAiWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        services.AddTransient<AiChatUiSettings>();
        services.AddTransient<AiChatViewModel>();

        if (!templatesRegistered)
        {
            List<Tuple<Type, Type>> pairs =
            [
                new(typeof(AiChatViewModel), typeof(AiChatView))
            ];
            // A false result leaves the flag unset, so the next call retries the registration.
            templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(pairs);
        }

        return services;
    }
}
