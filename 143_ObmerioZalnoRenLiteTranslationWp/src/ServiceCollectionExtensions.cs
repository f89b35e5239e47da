/*
 * Registers the translation view models as transient services and pairs each view model type with
 * its view type through DataTemplateHelper. It then returns the same collection so that calls can
 * be chained.
 */
using Obmerio.ZalnoRen.Lite.Translation.Wpf.Views;
using Obmerio.ZalnoRen.Lite.Translation.Wpf.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Wpf.Abstractions.Helpers;


namespace Obmerio.ZalnoRen.Lite.Translation.Wpf;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteTranslationWpf(
        this IServiceCollection services)
    {
        // Transient registration gives a new view model instance each time one is resolved.
        services.AddTransient<AddOrEditTranslationViewModel>();
        services.AddTransient<ListOfTranslationViewModel>();

        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            new(typeof(ListOfTranslationViewModel), typeof(ListOfTranslation)),
            new(typeof(AddOrEditTranslationViewModel), typeof(AddOrEditTranslation))
        ]);

        return services;
    }
}
