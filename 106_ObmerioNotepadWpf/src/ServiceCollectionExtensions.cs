using Microsoft.Extensions.DependencyInjection;

namespace Obmerio.Notepad.Wpf;

/// <summary>
/// DI 擴充功能，用於註冊 Notepad.Wpf 相關服務。
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// 註冊 Notepad WPF 模組所需的服務。
    /// </summary>
    public static IServiceCollection AddObmerioNotepadWpf(this IServiceCollection services)
    {
        // An extension method can be invoked on a null receiver, so reject it here rather than
        // returning null into the chain.
        ArgumentNullException.ThrowIfNull(services);
        // 目前 Notepad.Wpf 沒有需要在 DI 容器中註冊的服務。
        return services;
    }
}
