/*
 * Registers the two reminder view models with dependency injection and pairs each with its view
 * type through a data template helper. Each view model can then be displayed through its matching
 * view. Returns the same collection so calls can be chained.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.ZalnoRen.Lite.Reminder.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Reminder.Wpf.Views;

namespace Obmerio.ZalnoRen.Lite.Reminder.Wpf;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteReminderWpf(this IServiceCollection services)
    {
        // Transient registration means every resolve creates a fresh view model instance.
        services.AddTransient<AddOrEditReminderViewModel>();
        services.AddTransient<ListOfReminderViewModel>();

        // This registration runs as soon as the method is called.
        DataTemplateHelper.RegisterDataTemplatesInCode(new List<Tuple<Type, Type>>
        {
            new Tuple<Type, Type>(typeof(AddOrEditReminderViewModel), typeof(AddOrEditReminder)),
            new Tuple<Type, Type>(typeof(ListOfReminderViewModel), typeof(ListOfReminder)),
        });

        return services;
    }
}
