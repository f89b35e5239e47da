/*
 * Adds the three communication view models to a service collection as transient services. It also
 * pairs each view model with its view through data templates built in code. A static flag shared
 * by every call guards the template step.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Communication.Wpf.ViewModels;
using Obmerio.Communication.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Communication.Wpf;

public static class ServiceCollectionExtensions
{
    private static bool templatesRegistered;

    public static IServiceCollection AddObmerioCommunicationWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        services.AddTransient<CommunicationChannelManagerViewModel>();
        services.AddTransient<CommunicationSenderViewModel>();
        services.AddTransient<CommunicationSettingsViewModel>();

        if (!templatesRegistered)
        {
            // The flag takes the helper's result, so a false return leaves it clear and the next
            // call tries the templates again; after a true return, later calls only add the
            // services.
            templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(
                [
                    new(typeof(CommunicationChannelManagerViewModel), typeof(CommunicationChannelManagerView)),
                    new(typeof(CommunicationSenderViewModel), typeof(CommunicationSenderView)),
                    new(typeof(CommunicationSettingsViewModel), typeof(CommunicationSettingsView))
                ]);
        }

        return services;
    }
}
