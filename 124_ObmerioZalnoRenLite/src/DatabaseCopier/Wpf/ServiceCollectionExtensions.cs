/*
 * Registers the copy view model as transient, so each resolution builds a new instance.
 */
using Microsoft.Extensions.DependencyInjection;
using Obmerio.ZalnoRen.Lite.DatabaseCopier.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.DatabaseCopier.Wpf;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddObmerioZalnoRenLiteDatabaseCopierWpf(this IServiceCollection services)
    {
        services.AddTransient<DatabaseCopyViewModel>();

        // Returning the same collection lets callers chain further registrations.
        return services;
    }
}
