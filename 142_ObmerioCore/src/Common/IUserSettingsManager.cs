/*
 * Declares user settings kept as a JsonObject. Typed get and set calls work on top-level values,
 * on whole objects and on single properties inside an object, and a Changed event is included.
 */
using System;
using System.Text.Json.Nodes;

namespace Obmerio.Core.Common
{
    public interface IUserSettingsManager
    {
        event EventHandler Changed;

        /// <summary>
        /// Takes a company name and a product name; the settings file name defaults to
        /// settings.default.json.
        /// </summary>
        void Initialize(string companyName, string productName, string settingsFileName = "settings.default.json");
        void DeleteSettings();
        T GetObject<T>(string key, T defaultValue = default);
        T GetObjectValue<T>(string objectKey, string propertyKey);
        T GetValue<T>(string key, T defaultValue = default);
        JsonObject LoadSettings();
        void SaveSettings(JsonObject settings);
        void SetObject<T>(string key, T obj);
        void SetObjectValue<T>(string objectKey, string propertyKey, T propertyValue);
        void SetValue<T>(string key, T value);
    }
}
