using Microsoft.Extensions.DependencyInjection;
using Obmerio.FraudProtection.Wpf.Views;
using Obmerio.FraudProtection.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.FraudProtection.Wpf;
/// <summary>
/// *************************************************
/// منطق ثبت سرویس‌های زیرساختی WPF برای افزونه جلوگیری از کلاهبرداری
/// *************************************************
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Static per process, so calling this extension again, even on a different service collection,
    /// skips the template registration once a call has succeeded.
    /// </summary>
    private static bool templatesRegistered;

    /// <summary>سرویس‌های ViewModel و DataTemplateهای تنظیمات محافظت در برابر تقلب WPF را ثبت می‌کند.</summary>
    public static IServiceCollection AddObmerioFraudProtectionWpf(this IServiceCollection services)
    {
        // زیرساخت نمایش تنظیمات را ثبت می‌کنیم.
        ArgumentNullException.ThrowIfNull(services);
        // Transient, so every resolution gets a fresh view model with its own loaded-item cache.
        services.AddTransient<FraudProtectionSettingsViewModel>();
        // قالب نمایش تنظیمات Fraud را تنها یک بار ثبت می‌کنیم.
        if (!templatesRegistered)
        {
            // Each pair maps a view model type to the view that displays it.
            List<Tuple<Type, Type>> tuples = new();
            // برای همخوان با زیرساخت ساخت View برای تنظیمات Fraud به آن اشاره می شود. 
            tuples.Add(new Tuple<Type, Type>(typeof(FraudProtectionSettingsViewModel), typeof(FraudProtectionSettingsView)));
            // اشتراک قالب همگانی حال حاضر.
            templatesRegistered = DataTemplateHelper.RegisterDataTemplatesInCode(tuples);
        }

        // در نهایت آورده ها بازگردانده می شود.
        return services;
    }
}
