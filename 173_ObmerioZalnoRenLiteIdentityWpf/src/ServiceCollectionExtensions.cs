using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Obmerio.ZalnoRen.Lite.Identity.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Identity.Wpf.Views;
using Obmerio.ZalnoRen.Lite.Identity.Wpf.Windows;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Identity.Wpf;

/// <summary>
/// Service collection extensions for Identity module WPF registration.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers Identity module WPF services (ViewModels, Views, data templates).
    /// </summary>
    /// <param name="services">The service collection.</param>
    /// <returns>The service collection.</returns>
    public static IServiceCollection AddObmerioZalnoRenLiteIdentityWpf(this IServiceCollection services)
    {
        // Each resolve returns a new instance, so two open user forms never share model or
        // permission state.
        services.AddTransient<AddOrEditUserViewModel>();
        services.AddTransient<ListOfUserViewModel>();
        services.AddTransient<UserPermissionsViewModel>();
        services.AddTransient<QuickLoginViewModel>();
        services.AddTransient<QuickLoginWindow>();

        // Each view model type is paired with the view WPF renders for it, so showing the view
        // model in a content host picks this view.
        var dataTemplates = new List<Tuple<Type, Type>>
        {
            new(typeof(ListOfUserViewModel), typeof(ListOfUser)),
            new(typeof(AddOrEditUserViewModel), typeof(AddOrEditUser)),
            new(typeof(QuickLoginViewModel), typeof(QuickLoginView))
        };
        // This runs when the method is called, not when a service is resolved, so templates exist
        // before any user view is shown.
        DataTemplateHelper.RegisterDataTemplatesInCode(dataTemplates);

        return services;
    }
}
