namespace Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf;

using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

using Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Cung cấp các phương thức mở rộng để đăng ký dịch vụ từ layer Shared.Wpf của Customer module vào container Dependency Injection.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Đăng ký các dịch vụ của Customer module (Shared.Wpf layer) vào container Dependency Injection.
    /// Bao gồm: ViewModels và Views cho tính năng Customer Search (thường và cảm ứng).
    /// </summary>
    /// <param name="services">Tập hợp dịch vụ để đăng ký.</param>
    /// <returns>Tập hợp dịch vụ đã cập nhật.</returns>
    public static IServiceCollection AddObmerioZalnoRenLiteCustomerSharedWpf(this IServiceCollection services)
    {
        // Each registration is transient, so resolving the interface and the concrete class gives
        // two separate new instances, never one shared object. The touchable view model has no
        // interface mapping and must be resolved by its own type.
        services
            .AddTransient<ICustomerSearchViewModel, CustomerSearchViewModel>()
            .AddTransient<CustomerSearchViewModel>()
            .AddTransient<CustomerSearchTouchableViewModel>();

        // Pairs each view model type with its view, so a view model shown as content is rendered
        // with the matching view. This call does not go through the container.
        DataTemplateHelper.RegisterDataTemplatesInCode(
            [
                new(typeof(CustomerSearchViewModel), typeof(CustomerSearchView)),
                new(typeof(CustomerSearchTouchableViewModel), typeof(CustomerSearchTouchableView)),
            ]);

        return services;
    }
}
