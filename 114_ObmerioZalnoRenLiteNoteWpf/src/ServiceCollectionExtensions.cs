/*
 * Registers the note view models with the dependency-injection container and pairs each view model
 * type with the view type registered as its data template.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.ZalnoRen.Lite.Note.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Note.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using System;

namespace Obmerio.ZalnoRen.Lite.Note.Wpf;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteNoteWpf(this IServiceCollection services)
    {
        // Transient registration gives every resolution a new view model, so separate dialogs
        // never share edit state.
        services.AddTransient<AddOrEditNoteViewModel>();
        services.AddTransient<ListOfNoteViewModel>();
        // Only register data templates
        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            new Tuple<Type, Type>(typeof(ListOfNoteViewModel), typeof(ListOfNote)),
            new Tuple<Type, Type>(typeof(AddOrEditNoteViewModel), typeof(AddOrEditNote))
        ]);
        return services;
    }
}
