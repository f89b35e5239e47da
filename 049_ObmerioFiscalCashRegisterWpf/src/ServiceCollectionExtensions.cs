/*
 * Adds the settings-editor view model to a dependency injection container as a transient service,
 * leaving any registration already present for that type in place.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Obmerio.FiscalCashRegister.Wpf.ViewModels;

namespace Obmerio.FiscalCashRegister.Wpf;

public static class ServiceCollectionExtensions
{
  /// <summary>
  /// Регистрирует ViewModel для настроек контроллера ФР.
  /// </summary>
  public static IServiceCollection AddObmerioFiscalCashRegisterWpf(
    this IServiceCollection services)
  {
    ArgumentNullException.ThrowIfNull(services);

    // ViewModel — всегда регистрируется
    services.TryAddTransient<FcrSettingsEditorViewModel>();

    // Returning the same collection lets callers chain further registrations.
    return services;
  }
}
