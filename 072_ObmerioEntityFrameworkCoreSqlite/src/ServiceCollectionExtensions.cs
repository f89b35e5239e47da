using System;
using Microsoft.Extensions.DependencyInjection;
using Obmerio.EntityFrameworkCore.Sqlite.Wpf.ViewModels;
using Obmerio.EntityFrameworkCore.Sqlite.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.EntityFrameworkCore.Sqlite.Wpf;

/// <summary>
/// Registers the SQLite provider's WPF connection editor.
/// </summary>
public static class ServiceCollectionExtensions
{
    private static bool templatesRegistered;

    /// <summary>
    /// Registers <see cref="SqliteConnectionEditorViewModel"/> as transient and,
    /// once, the data template that maps it to <see cref="SqliteConnectionEditor"/>.
    /// </summary>
    public static IServiceCollection AddObmerioEntityFrameworkCoreSqliteWpf(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        services.AddTransient<SqliteConnectionEditorViewModel>();

        // The flag is static, so the view mapping is attempted once per process no matter how many
        // containers call this; the view model is still added to every collection.
        if (!templatesRegistered)
        {
            // The flag takes the helper's result, so a false return leaves it unset and the next
            // call tries again.
            templatesRegistered = global::Obmerio.Wpf.Abstractions.Helpers.DataTemplateHelper.RegisterDataTemplatesInCode([
            new(typeof(SqliteConnectionEditorViewModel), typeof(SqliteConnectionEditor)),
        ]);
        }

        return services;
    }
}
