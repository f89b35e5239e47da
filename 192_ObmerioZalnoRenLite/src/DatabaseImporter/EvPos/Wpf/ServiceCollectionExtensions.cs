/*
 * Registers the EvPos import view model with the dependency injection container and, once per
 * process, pairs it with its WPF view through data templates built in code.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using System;
using System.Collections.Generic;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Wpf;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Static, so it is shared by every call; if the helper returns false it stays false and the
    /// next call tries again.
    /// </summary>
    static bool templatesRegistered = false;

    public static IServiceCollection AddObmerioZalnoRenLiteDatabaseImporterEvPosWpf(this IServiceCollection services)
    {
        services.AddTransient<ImportDatabaseFromEvPosViewModel>();

        if (!templatesRegistered)
        {
            List<Tuple<Type, Type>> viewModels = [
                new( typeof(ImportDatabaseFromEvPosViewModel), typeof(ImportDatabaseFromEvPos) ),
            ];

            templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(viewModels);
        }

        return services;
    }
}
