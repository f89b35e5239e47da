using System.Text.Json;
using System.Text.Json.Nodes;

namespace Obmerio.Core.Common;

/// <summary>
/// The user's settings, one JSON document kept in the roaming folder of the company and product
/// (Initialize). While the user has no file yet, the file of the same name beside the program gives
/// the starting settings. Every write saves the whole document and raises Changed.
/// </summary>
public sealed class UserSettingsManager : IUserSettingsManager
{
    private static readonly Lazy<UserSettingsManager> instance = new(() => new UserSettingsManager());
    public static UserSettingsManager Instance => instance.Value;

    private static readonly JsonSerializerOptions writeOptions = new() { WriteIndented = true };
    private readonly object sync = new();
    private string? filePath;
    private string? defaultFilePath;

    public event EventHandler? Changed;

    /// <summary>
    /// The folder is the app's roaming folder: company and product namespaces.
    /// </summary>
    public void Initialize(IAppInfo appInfo, string settingsFileName = "settings.default.json")
        => Initialize(appInfo.CompanyNamespace, appInfo.ProductNamespace, settingsFileName);

    public void Initialize(string companyName, string productName, string settingsFileName = "settings.default.json")
    {
        filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), companyName, productName, settingsFileName);
        defaultFilePath = Path.Combine(AppContext.BaseDirectory, settingsFileName);
    }

    private string FilePath => filePath ?? throw new InvalidOperationException("UserSettingsManager.Initialize must run first.");

    public JsonObject? LoadSettings()
    {
        lock (sync)
        {
            var path = File.Exists(FilePath) ? FilePath : defaultFilePath;
            return path != null && File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)) as JsonObject ?? new JsonObject() : new JsonObject();
        }
    }

    public void SaveSettings(JsonObject settings)
    {
        lock (sync)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath)!);
            File.WriteAllText(FilePath, settings.ToJsonString(writeOptions));
        }
        Changed?.Invoke(this, EventArgs.Empty);
    }

    public void DeleteSettings()
    {
        lock (sync)
        {
            File.Delete(FilePath);
        }
        Changed?.Invoke(this, EventArgs.Empty);
    }

    public T? GetObject<T>(string key, T? defaultValue = default)
        => LoadSettings()?[key] is { } node ? node.Deserialize<T>() : defaultValue;

    public T? GetValue<T>(string key, T? defaultValue = default) => GetObject(key, defaultValue);

    public T? GetObjectValue<T>(string objectKey, string propertyKey)
        => LoadSettings()?[objectKey] is JsonObject obj && obj[propertyKey] is { } node ? node.Deserialize<T>() : default;

    /// <summary>
    /// The stored object's properties by name: JSON text, true/false and numbers as their .NET
    /// values, nested objects and arrays as JSON nodes. Null when the object is not stored.
    /// </summary>
    public ObmerioDynamicObject? GetObjectValue(string objectKey)
    {
        if (LoadSettings()?[objectKey] is not JsonObject obj) return null;
        var result = new ObmerioDynamicObject();
        foreach (var (name, node) in obj)
        {
            result[name] = node switch
            {
                JsonValue v when v.TryGetValue<string>(out var s) => s,
                JsonValue v when v.TryGetValue<bool>(out var b) => b,
                JsonValue v when v.TryGetValue<long>(out var l) => l,
                JsonValue v => v.GetValue<double>(),
                _ => node
            };
        }
        return result;
    }

    public void SetObject<T>(string key, T? obj)
    {
        var settings = LoadSettings() ?? new JsonObject();
        settings[key] = JsonSerializer.SerializeToNode(obj);
        SaveSettings(settings);
    }

    public void SetValue<T>(string key, T? value) => SetObject(key, value);

    public void SetObjectValue<T>(string objectKey, string propertyKey, T? propertyValue)
    {
        var settings = LoadSettings() ?? new JsonObject();
        if (settings[objectKey] is not JsonObject obj)
        {
            obj = new JsonObject();
            settings[objectKey] = obj;
        }
        obj[propertyKey] = JsonSerializer.SerializeToNode(propertyValue);
        SaveSettings(settings);
    }
}
