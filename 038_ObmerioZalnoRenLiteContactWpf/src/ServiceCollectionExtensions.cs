/*
 * Registers the contact view models as transient services and pairs each view model type with its
 * view type, so the data-template helper can show the right view for each view model.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.ZalnoRen.Lite.Contact.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Contact.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Wpf.Controls;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Contact.Wpf;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteContactWpf(this IServiceCollection services)
    {
        // Transient, so each resolution gets a new view model.
        services.AddTransient<AddOrEditContactViewModel>();
        services.AddTransient<ListOfContactViewModel>();

        List<Tuple<Type, Type>> tuples =
        [
            new(typeof(ListOfContactViewModel), typeof(ListOfContact)),
            new(typeof(AddOrEditContactViewModel), typeof(AddOrEditContact))
        ];
        // The templates are registered when this method runs, not when services are resolved.
        DataTemplateHelper.RegisterDataTemplatesInCode(tuples);
        return services;
    }
}
