/*
 * Registers the two e-mail view models as transient services and maps each view model type to its
 * view through data templates created in code, returning the same collection for chaining.
 */
using System;
using System.Collections.Generic;
using Obmerio.Communication.EMail.Wpf.ViewModels;
using Obmerio.Communication.EMail.Wpf.Views;
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Communication.EMail.Wpf;

public static class ServiceCollectionExtensions
{
    private static bool templatesRegistered;

    public static IServiceCollection AddObmerioCommunicationEMailWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        services.AddTransient<SmtpSettingsViewModel>();
        services.AddTransient<SmtpEmailSenderViewModel>();

        // The flag is static, so it holds for the process and not per collection: later calls skip
        // template registration. If the helper returns false, the flag stays unset and the next
        // call tries again.
        if (!templatesRegistered)
        {
            templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(new List<Tuple<Type, Type>>
            {
                new Tuple<Type, Type>(typeof(SmtpSettingsViewModel), typeof(SmtpSettingsView)),
                new Tuple<Type, Type>(typeof(SmtpEmailSenderViewModel), typeof(SmtpEmailSenderView))
            });
        }

        return services;
    }
}
