/*
 * Implements IApplicationSettings over the dictionary passed in, so a test's settings keys reach
 * the code under test unchanged; every other member is plain storage, and LoadData does nothing.
 */
using Obmerio.Core.Common;

namespace ZalnoRen.Tests.Communication;

/// <summary>Settings held in a dictionary, as the settings screens save them.</summary>
internal sealed class DictionarySettings(Dictionary<string, object?> properties) : IApplicationSettings
{
    public Guid? Id { get; set; }
    public event EventHandler? Changed;
    public string? CompanyName { get; set; }
    public byte[]? CompanyLogo { get; set; }
    public string? ThemeName { get; set; }
    public string? CultureName { get; set; }
    public LayoutSize LayoutSize { get; set; }
    public Dictionary<string, object?> Properties { get; set; } = properties;
    /// <summary>
    /// Returns default when the key is missing or its value is of another type; for example, an int
    /// port read as string gives null.
    /// </summary>
    public T? GetPropertyValue<T>(string key) => Properties.TryGetValue(key, out var value) && value is T t ? t : default;
    public void SetProperties(IDictionary<string, object?> items) { foreach (var item in items) Properties[item.Key] = item.Value; }
    public Task LoadData() => Task.CompletedTask;
    public void Dispose() { }
}
