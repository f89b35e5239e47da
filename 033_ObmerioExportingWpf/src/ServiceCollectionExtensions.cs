/*
 * Registers the export settings view model as transient and pairs it with its view through a data
 * template registration that runs until one succeeds.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Exporting.Wpf.ViewModels;
using Obmerio.Exporting.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Exporting.Wpf;

/// <summary>
/// Registers export module UI types and WPF dialog helpers.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Static, so it is shared by every service collection in the process.
    /// </summary>
    private static bool templatesRegistered;

    public static IServiceCollection AddObmerioExportingWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        services.AddTransient<ExportSettingsViewModel>();

        if (!templatesRegistered)
        {
            List<Tuple<Type, Type>> templates =
            [
                new Tuple<Type, Type>(
                    typeof(ExportSettingsViewModel),
                    typeof(ExportSettingsView)),
            ];
            // A false result leaves the flag unset, so the next call retries registration.
            templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(templates);
        }

        return services;
    }
}
