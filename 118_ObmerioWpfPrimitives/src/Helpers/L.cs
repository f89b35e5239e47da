using System.Globalization;
using System.Resources;

namespace Obmerio.Wpf.Primitives.Helpers;

/// <summary>
/// Short access to this library's string table in the culture Manager holds (null: the current UI culture).
/// </summary>
public static class L
{
    public static LocalizationManager Manager { get; } = new(Localization.Strings.ResourceManager);

    /// <summary>Returns null when the table has no text for the key.</summary>
    public static string GetString(string key) => Manager.GetString(key);
}

public class LocalizationManager(ResourceManager resourceManager)
{
    public CultureInfo Culture { get; set; }

    public string GetString(string key) => resourceManager.GetString(key, Culture);
}
