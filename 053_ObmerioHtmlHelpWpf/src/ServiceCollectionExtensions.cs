/*
 * Registers the HTML help request service and two view models with dependency injection, leaving
 * any earlier registrations in place, and maps each view model to its view through data templates
 * built in code.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Obmerio.Core.Common;
using Obmerio.HtmlHelp.Wpf.Services;
using Obmerio.HtmlHelp.Wpf.ViewModels;
using Obmerio.HtmlHelp.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.HtmlHelp.Wpf;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Static, so it is shared by every service collection; it holds the helper's result, so a
    /// false result lets a later call retry.
    /// </summary>
    private static bool templatesRegistered;

    public static IServiceCollection AddObmerioHtmlHelpWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // One request service instance is shared by every resolver of the container.
        services.TryAddSingleton<IHelpRequestService, HelpRequestService>();

        services.TryAddTransient<HtmlHelpClassicViewModel>();
        services.TryAddTransient<HtmlHelpOfficeViewModel>();

        if (!templatesRegistered)
        {
            var templates = new List<Tuple<Type, Type>>
            {
                new(typeof(HtmlHelpClassicViewModel), typeof(HtmlHelpClassicView)),
                new(typeof(HtmlHelpOfficeViewModel), typeof(HtmlHelpOfficeView)),
            };

            templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(templates);
        }

        // Returned to allow chained registration calls.
        return services;
    }
}
