/*
 * Registers the bulk short message sending and result report view models as transient services,
 * then pairs each view model type with its view type through the data template helper.
 */
using System.Collections.Immutable;
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.Views;
using Obmerio.Wpf.Abstractions;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteBulkShortMessageWpf(this IServiceCollection services)
    {
        // Transient lifetime gives every resolution a new view model, so separate screens do not
        // share state.
        services.AddTransient<BulkShortMessageSendingViewModel>();
        services.AddTransient<BulkShortMessageResultReportViewModel>();

        DataTemplateHelper.RegisterDataTemplatesInCode([
            new Tuple<Type, Type>(typeof(BulkShortMessageSendingViewModel), typeof(BulkShortMessageSendingView)),
            new Tuple<Type, Type>(typeof(BulkShortMessageResultReportViewModel), typeof(BulkShortMessageResultReportView))
        ]);
        // Returning the same collection lets callers chain further registrations.
        return services;
    }
}
