using Microsoft.Extensions.DependencyInjection;
using Obmerio.EntityFrameworkCore.PostgreSql.Wpf.ViewModels;
using Obmerio.EntityFrameworkCore.PostgreSql.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using System;

namespace Obmerio.EntityFrameworkCore.PostgreSql.Wpf
{
  /// <summary>
  /// Provides service extensions for configuring DI for the PostgreSQL Wpf adapter.
  /// </summary>
  public static class ServiceCollectionExtensions
  {
    /// <summary>
    /// Indicates whether the data templates have already been registered.
    /// </summary>
    private static bool templatesRegistered = false;

    /// <summary>
    /// Registers the PostgreSQL Wpf editor in the DI container.
    /// </summary>
    /// <param name="services">Service collection.</param>
    /// <returns>Returns <see cref="IServiceCollection"/>.</returns>
    public static IServiceCollection AddObmerioEntityFrameworkCorePostgreSqlWpf(this IServiceCollection services)
    {
      ArgumentNullException.ThrowIfNull(services);

      // Transient, so each resolve gives the editor a fresh view model with no state shared
      // between dialogs.
      services.AddTransient<PostgreSqlConnectionEditorViewModel>();

      // Register templates.
      if (!templatesRegistered)
      {
        // The flag takes the helper's result, so a failed registration leaves it false and the
        // next call retries. The check and set are not synchronized, so concurrent first calls may
        // both register.
        templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(
          [
            new (typeof(PostgreSqlConnectionEditorViewModel), typeof(PostgreSqlConnectionEditor)),
          ]);
      }

      // Returned so calls can be chained.
      return services;
    }
  }
}
