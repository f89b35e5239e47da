/*
 * Contract for user settings held as a JSON object, read and written as whole values, as objects,
 * or as single properties inside an object.
 */
using System;
using System.Text.Json.Nodes;

namespace Obmerio.Core.Common;

public interface IUserSettingsManager
{
    /// <summary>
    /// Takes the company and product names plus a settings file name, which defaults to
    /// settings.default.json.
    /// </summary>
    void Initialize(string companyName, string productName, string settingsFileName = "settings.default.json");
    void DeleteSettings();
    T? GetObject<T>(string key, T? defaultValue = default);
    T? GetObjectValue<T>(string objectKey, string propertyKey);
    T? GetValue<T>(string key, T? defaultValue = default);
    ObmerioDynamicObject? GetObjectValue(string objectKey);
    JsonObject? LoadSettings();
    void SaveSettings(JsonObject settings);
    void SetObject<T>(string key, T? obj);
    void SetObjectValue<T>(string objectKey, string propertyKey, T? propertyValue);
    void SetValue<T>(string key, T? value);

    /// <summary>
    /// Lets listeners know that the settings have changed.
    /// </summary>
    event EventHandler? Changed;
}
