using Autofac;
using Autofac.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Obmerio.Core.Common;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ZalnoRen.Tests.Base;

/// <summary>
/// Builds an Autofac host as the program does and hands it to HostManager; HostManager is
/// process-wide, so the tests that use this run in the "HostManager" collection.
/// </summary>
internal static class BaseTestHost
{
    public static IHost Start(Action<ContainerBuilder> configure)
    {
        var host = new HostBuilder()
            .UseServiceProviderFactory(new AutofacServiceProviderFactory())
            .ConfigureServices(s => s.AddLogging())
            .ConfigureContainer(configure)
            .Build();
        HostManager.Initialize(host);
        return host;
    }
}

/// <summary>
/// In-memory user settings: objects are kept as JSON, as the settings file keeps them.
/// </summary>
internal sealed class MemoryUserSettings : IUserSettingsManager
{
    private readonly JsonObject root = new();

    public event EventHandler? Changed;

    public void Initialize(string companyName, string productName, string settingsFileName = "settings.default.json") { }
    public void DeleteSettings() => root.Clear();
    public T? GetObject<T>(string key, T? defaultValue = default) => root[key] is { } node ? node.Deserialize<T>() : defaultValue;
    public T? GetObjectValue<T>(string objectKey, string propertyKey) => root[objectKey]?[propertyKey] is { } node ? node.Deserialize<T>() : default;
    public T? GetValue<T>(string key, T? defaultValue = default) => GetObject(key, defaultValue);
    public ObmerioDynamicObject? GetObjectValue(string objectKey) => null;
    public JsonObject? LoadSettings() => root;
    public void SaveSettings(JsonObject settings) { }
    public void SetObject<T>(string key, T? obj) { root[key] = JsonSerializer.SerializeToNode(obj); Changed?.Invoke(this, EventArgs.Empty); }
    public void SetObjectValue<T>(string objectKey, string propertyKey, T? propertyValue) => ((JsonObject)(root[objectKey] ??= new JsonObject()))[propertyKey] = JsonSerializer.SerializeToNode(propertyValue);
    public void SetValue<T>(string key, T? value) => SetObject(key, value);
}

